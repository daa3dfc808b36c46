/*
 * Holds a review variant of the player settings. Like PlayerContexts it belongs to a channel and
 * implements IPlayerContext, but it has a single IsDefault flag, no IsDeleted, no Clone, and no
 * navigation objects for the answer order or navigation mode. Several settings have property
 * initializers, so new instances start with those values instead of zero, false or null.
 * IPlayerContext, declared alongside, is the shared surface for reading settings from either
 * class.
 */
using aQ.Domain.Models.Entity;
using aQ.Domain.Models.Management;
using aQ.Domain.Models.Sessions;
using aQ.Domain.Models.Tree;
using System;
using System.Collections.Generic;

namespace aQ.Domain.Models.Contexts
{
    public class ReviewPlayerContexts : ChannelEntity, IPlayerContext
    {
        /// <summary>
        /// Starts both relation collections as empty sets so a new review context can take sessions
        /// or tree links without a null check.
        /// </summary>
        public ReviewPlayerContexts()
        {
            PackageSessions = new HashSet<PackageSessions>();
            TreeContext = new HashSet<TreeContext>();
        }

        public int ReviewPlayerContextId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public bool Log { get; set; }

        public bool UseTimer { get; set; }

        public bool? ShowAnswer { get; set; }
        public bool ShowCorrection { get; set; }
        public bool ShowSolution { get; set; }
        public bool ShowFeedback { get; set; }

        public bool? UseAlerts { get; set; }

        public bool ShowTotalScore { get; set; }

        public int ContextStructureId { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public int ModifiedBy { get; set; }
        public DateTime ModifiedOn { get; set; }

        public bool ShowResult { get; set; }

        public int ScoreTypeId { get; set; }
        public string AccessCode { get; set; }
        public string Data { get; set; }

        public bool IsDefault { get; set; }

        public bool AllowBrainteaser { get; set; }
        public bool AllowReset { get; set; }
        public bool AlwaysEnableFinishedButton { get; set; }
        public bool AutoStartPackageSession { get; set; }
        public int GlobalAssetReproductionAmount { get; set; }

        public int HintTypeId { get; set; }

        public int PlayerFinishButtonFunction { get; set; }
        public bool PrintPublicationEnabled { get; set; }
        public bool RandomizePackageNodes { get; set; }
        public bool UseAssetReproductionAmount { get; set; }
        public bool UseSolutionInProgress { get; set; }

        /// <summary>
        /// Initializers run before any object-initializer assignment, so new ReviewPlayerContexts {
        /// NavigationModeId = 2 } ends with 2. A plain new ReviewPlayerContexts() keeps the values
        /// set here: 1, 1, -1, 3, and UseHelp true.
        /// </summary>
        public int AnswerInteractionOrderId { get; set; } = 1;

        /// <summary>
        /// Both text defaults are non-empty markup strings rather than null, so reading
        /// CustomScoreRelatedEndMessage or Resources on a fresh instance yields text.
        /// </summary>
        public string CustomScoreRelatedEndMessage { get; set; } = "<customScoreRelatedEndMessage/>";

        public int HeaderTypeId { get; set; } = 1;

        /// <summary>
        /// Starts at -1 rather than the int default of 0.
        /// </summary>
        public int InterfaceLanguage { get; set; } = -1;

        public int NavigationModeId { get; set; } = 3;

        public string Resources { get; set; } = "<resources />";

        public bool UseHelp { get; set; } = true;

        public ContextStructures ContextStructure { get; set; }
        public User CreatedByNavigation { get; set; }
        public User ModifiedByNavigation { get; set; }
        public ICollection<PackageSessions> PackageSessions { get; set; }
        public ICollection<TreeContext> TreeContext { get; set; }
    }

    /// <summary>
    /// Lists the settings shared by PlayerContexts and ReviewPlayerContexts. It leaves out ids,
    /// names, descriptions, audit fields, the structure id and the default or deletion flags, so
    /// code can copy settings between the two kinds through this interface alone.
    /// </summary>
    public interface IPlayerContext
	{
        bool Log { get; set; }
        bool UseTimer { get; set; }
        bool? ShowAnswer { get; set; }
        bool ShowCorrection { get; set; }
        bool ShowSolution { get; set; }
        bool ShowFeedback { get; set; }
        bool? UseAlerts { get; set; }
        bool ShowTotalScore { get; set; }
        bool AlwaysEnableFinishedButton { get; set; }
        bool UseSolutionInProgress { get; set; }
        bool RandomizePackageNodes { get; set; }
        bool AutoStartPackageSession { get; set; }
        bool UseHelp { get; set; }
        int AnswerInteractionOrderId { get; set; }
        int NavigationModeId { get; set; }
        string Resources { get; set; }
        bool UseAssetReproductionAmount { get; set; }
        int GlobalAssetReproductionAmount { get; set; }
        bool ShowResult { get; set; }
        int ScoreTypeId { get; set; }
        string AccessCode { get; set; }
        string CustomScoreRelatedEndMessage { get; set; }
        int HintTypeId { get; set; }
        int HeaderTypeId { get; set; }
        int PlayerFinishButtonFunction { get; set; }
        string Data { get; set; }
        int InterfaceLanguage { get; set; }
        bool AllowReset { get; set; }
        bool AllowBrainteaser { get; set; }
        bool PrintPublicationEnabled { get; set; }
    }
}
