/*
 * Holds the settings of an assignment template as a flat set of settable properties, grouped by
 * the inline comments into visibility, completion, navigation, session, result and interface
 * options. The constructor stamps the current model version and gives Resources an empty list.
 * Every other reference-typed property starts null, so code that reads them must allow for that.
 */
using System.Collections.Generic;
using MinoDex.Model.AssignmentTemplate;
using MinoDex.Model.Common.Enums;

namespace MinoDex.Model.Context
{
    public class AssignmentTemplateData
    {
        public AssignmentTemplateData()
        {
            // Version is read from the ModelVersion constant at construction; its private setter
            // keeps outside code from assigning it through the property.
            Version = ModelVersion.Version;
            // Starts empty rather than holding Resource.GetDefaultResources(); calling
            // MapToCompleteList on this list appends the missing defaults when a full set is
            // needed.
            Resources = new List<Resource>();
        }

        // Visibility
        public string Version { get; private set; }
        public bool ShowCorrection { get; set; }
        public bool ShowSolution { get; set; }
        public bool ShowFeedback { get; set; }
        public HeaderType HeaderType { get; set; }

        // Completion
        public bool AlwaysEnableFinishedButton { get; set; }
        public bool RandomizePackageNodes { get; set; }
        public bool AutoStartPackageSession { get; set; }
        public List<Resource> Resources { get; set; }

        // Asset reproduction restrictions
        public bool UseAssetReproductionAmount { get; set; }
        public int GlobalAssetReproductionAmount { get; set; }

        // Custom scores endmessages 
        public List<ScoreCategory> CustomScoreRelatedEndMessages { get; set; }

        public EndMessageType EndMessageType { get; set; }
        public int PlayerFinishButtonFunction { get; set; }
        /// <summary>
        /// Shares its enum type with ResultScoreType below, but the two are independent properties,
        /// so setting one leaves the other unchanged.
        /// </summary>
        public ScoreType ScoreType { get; set; }
        
        public HintType HintType { get; set; }
        public NavigationMode NavigationMode { get; set; }
        public Order AnswerInteractionOrder { get; set; }

        /// <summary>
        /// Null unless assigned, because the constructor creates no instance; code reading its
        /// keyword flags must check for null first.
        /// </summary>
        public OpenQuestionSpecificAssignmentTemplateData OpenQuestionSpecificPlayerContext { get; set; }
                     
        // Knowledge item navigation
        public bool UseBreadCrumbTitles { get; set; }
        public bool RepeatCasusContent { get; set; }
        public CaseContentLocation CaseContentLocation { get; set; }
        public bool AllowNavigateToCasusContent { get; set; }
        
        public bool LinearNavigationInCasus { get; set; }

        public bool ShowProgress { get; set; }
        public bool ShowTreeLegend { get; set; }
        public TreePosition TreePosition { get; set; }
        
        public LockSession LockSession { get; set; }

        // Session management
        public int NumberOfSequentialComponents { get; set; }
        public bool UseForcedFeedback { get; set; }

        // Results
        public ScoreType ResultScoreType { get; set; }
        public bool ShowResultForComponents { get; set; }

        public bool ShowAttachmentName { get; set; }

        public string AllowedDomain { get; set; }


        public bool PdfInline { get; set; }
        public bool PdfInPopup { get; set; }
        public bool HyperlinkInPopup { get; set; }

        public bool ShowWarningOnClose { get; set; }

        public bool IsDiversity { get; set; }

        public bool AlwaysAllowExamples { get; set; }

        public bool DisablePauseButton { get; set; }

        public bool UseForcedItemTimeLimit { get; set; }

        public bool PreloadMediaAndFiles { get; set; }

        public AssignmentTemplateLanguage InterfaceLanguage { get; set; }
        /// <summary>
        /// Also left null by the constructor, like OpenQuestionSpecificPlayerContext and
        /// CustomScoreRelatedEndMessages.
        /// </summary>
        public ItemNumberContextData ItemNumberContext { get; set; }

        public bool SendSubmitConfirmation { get; set; }
        public bool HideBreadcrumbs { get; set; }

        public bool AllowNavigationWhenOffline { get; set; }

        public bool HideOverviewBetweenParts { get; set; }

        public bool HidePortalButton { get; set; }

        public CalculatorType CalculatorType { get; set; }

        public bool EnableCalculatorForSpecifiedItemsOnly { get; set; }

        public AssigmentTemplateShowListOfQuestionsOnFinishOption ShowListOfQuestionsOnFinish { get; set; }

        /// <summary>
        /// Uses the same option type as ShowListOfQuestionsOnFinish but is stored separately, so
        /// each can hold a different option.
        /// </summary>
        public AssigmentTemplateShowListOfQuestionsOnFinishOption ShowListOfQuestionsOnFinishPart { get; set; }
    }
}
