/*
 * Holds one channel-owned player configuration: display and scoring switches, ordering,
 * navigation, hint and header ids, free-text settings, audit fields, and links to package sessions
 * and tree contexts. It implements IPlayerContext, so code written against that interface reads
 * the same settings here as on ReviewPlayerContexts. The constructor starts both relation
 * collections empty, and Clone builds a fresh instance from the settings with a new access code.
 */
using aQ.Domain.Models.Entity;
using aQ.Domain.Models.Management;
using aQ.Domain.Models.Sessions;
using aQ.Domain.Models.Tree;
using System;
using System.Collections.Generic;

namespace aQ.Domain.Models.Contexts
{
    public class PlayerContexts : ChannelEntity, IPlayerContext
    {
        /// <summary>
        /// Both collections start as empty HashSet instances so callers can add sessions or tree
        /// links without a null check. A clone gets these fresh empty sets too, because Clone
        /// copies no relations.
        /// </summary>
        public PlayerContexts()
        {
            PackageSessions = new HashSet<PackageSessions>();
            TreeContext = new HashSet<TreeContext>();
        }

        public int PlayerContextId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public bool Log { get; set; }
        public bool UseTimer { get; set; }
        /// <summary>
        /// Nullable, so null is a third state apart from true and false. Clone passes it through
        /// unchanged, as it does for UseAlerts.
        /// </summary>
        public bool? ShowAnswer { get; set; }
        public bool ShowCorrection { get; set; }
        public bool ShowSolution { get; set; }
        public bool ShowFeedback { get; set; }
        public bool? UseAlerts { get; set; }
        public bool ShowTotalScore { get; set; }
        public bool AlwaysEnableFinishedButton { get; set; }
        public int ContextStructureId { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public int ModifiedBy { get; set; }
        public DateTime ModifiedOn { get; set; }
        public bool UseSolutionInProgress { get; set; }
        public bool RandomizePackageNodes { get; set; }
        public bool AutoStartPackageSession { get; set; }
        public bool UseHelp { get; set; }
        public int AnswerInteractionOrderId { get; set; }
        public int NavigationModeId { get; set; }
        public string Resources { get; set; }
        public bool UseAssetReproductionAmount { get; set; }
        public int GlobalAssetReproductionAmount { get; set; }
        public bool ShowResult { get; set; }
        public int ScoreTypeId { get; set; }
        /// <summary>
        /// Clone never copies this value. It assigns a new Guid string in the default 36-character
        /// hyphenated form, so each copy gets its own code.
        /// </summary>
        public string AccessCode { get; set; }

        public string CustomScoreRelatedEndMessage { get; set; }

        public int HintTypeId { get; set; }
        public int HeaderTypeId { get; set; }
        public int PlayerFinishButtonFunction { get; set; }
        public string Data { get; set; }
        public int InterfaceLanguage { get; set; }
        public bool AllowReset { get; set; }
        public bool AllowBrainteaser { get; set; }
        public bool PrintPublicationEnabled { get; set; }
        /// <summary>
        /// Clone copies none of IsDefaultAssessment, IsDefaultExercise and IsDeleted, so a copy
        /// starts with all three false.
        /// </summary>
        public bool IsDefaultAssessment { get; set; }
        public bool IsDefaultExercise { get; set; }
        public bool IsDeleted { get; set; }

        public Order AnswerInteractionOrder { get; set; }
        public ContextStructures ContextStructure { get; set; }
        public User CreatedByNavigation { get; set; }
        public User ModifiedByNavigation { get; set; }
        public NavigationMode NavigationMode { get; set; }
        public ICollection<PackageSessions> PackageSessions { get; set; }
        public ICollection<TreeContext> TreeContext { get; set; }

        /// <summary>
        /// Returns a new instance that carries ChannelId, the audit values and the settings
        /// assigned below. PlayerContextId stays 0, the navigation references stay null, and the
        /// relation sets are the empty ones from the constructor. The audit fields keep the
        /// source's creator, modifier and times rather than the current ones, so a caller that
        /// wants new audit values has to set them on the result.
        /// </summary>
        public PlayerContexts Clone()
        {
            return new PlayerContexts
            {
                ChannelId = ChannelId,
                AccessCode = Guid.NewGuid().ToString(),
                CreatedBy = CreatedBy,
                CreatedOn = CreatedOn,
                ModifiedBy = ModifiedBy,
                ModifiedOn = ModifiedOn,
                Name = Name,
                Description = Description,
                Log = Log,
                UseTimer = UseTimer,
                ShowAnswer = ShowAnswer,
                ShowCorrection = ShowCorrection,
                ShowSolution = ShowSolution,
                ShowFeedback = ShowFeedback,
                UseAlerts = UseAlerts,
                ShowTotalScore = ShowTotalScore,
                AlwaysEnableFinishedButton = AlwaysEnableFinishedButton,
                ContextStructureId = ContextStructureId,
                UseSolutionInProgress = UseSolutionInProgress,
                RandomizePackageNodes = RandomizePackageNodes,
                AutoStartPackageSession = AutoStartPackageSession,
                UseHelp = UseHelp,
                AnswerInteractionOrderId = AnswerInteractionOrderId,
                NavigationModeId = NavigationModeId,
                Resources = Resources,
                UseAssetReproductionAmount = UseAssetReproductionAmount,
                GlobalAssetReproductionAmount = GlobalAssetReproductionAmount,
                ShowResult = ShowResult,
                ScoreTypeId = ScoreTypeId,
                CustomScoreRelatedEndMessage = CustomScoreRelatedEndMessage,
                HintTypeId = HintTypeId,
                HeaderTypeId = HeaderTypeId,
                PlayerFinishButtonFunction = PlayerFinishButtonFunction,
                Data = Data,
                InterfaceLanguage = InterfaceLanguage,
                AllowReset = AllowReset,
                AllowBrainteaser = AllowBrainteaser,
                PrintPublicationEnabled = PrintPublicationEnabled
            };
        }
    }
}
