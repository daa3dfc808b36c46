/*
 * Stores a named review template whose JsonData holds a serialized AssignmentTemplateData.
 * BuildTemplateDataForReview reads that JSON, copies its navigation and display settings onto a
 * publication's template data and then sets the Show flag of the print-button resources according
 * to Type. For the resource step it passes Resources through MapToCompleteList, changes the flags
 * on the result and stores the output of MapToDifferenceFromDefault back on the publication data.
 * The method changes the object it is given and returns that same object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using aQ.Domain.Enums;
using aQ.Domain.Models.Management;
using aQ.Domain.Models.Sessions;
using aQ.Domain.Models.Tree;
using Newtonsoft.Json;
using MinoDex.Model.Context;
#nullable disable

namespace aQ.Domain.Models.Contexts
{
    public partial class ReviewAssignmentTemplate : IAssignmentTemplate
    {
        public int ReviewAssignmentTemplateId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int? CreatedBy { get; set; }
        public DateTimeOffset? CreatedOn { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTimeOffset? ModifiedOn { get; set; }
        public string AccessCode { get; set; }
        /// <summary>
        /// Serialized AssignmentTemplateData. BuildTemplateDataForReview deserializes it on every
        /// call and reads its fields at once, so it must hold JSON for a non-null object.
        /// </summary>
        public string JsonData { get; set; }
        public int? ChannelId { get; set; }
        /// <summary>
        /// Chooses how BuildTemplateDataForReview treats the print buttons: shown, hidden or left
        /// untouched.
        /// </summary>
        public ReviewAssignmentTemplateType Type { get; set; }

        public User CreatedByNavigation { get; set; }
        public User ModifiedByNavigation { get; set; }
        public Channel Channel { get; set; }
        public ICollection<PackageSessions> PackageSessions { get; set; }

        public ICollection<aQ.Domain.Models.Tree.TreeContext> TreeContext { get; set; }

        /// <summary>
        ///     All the channels that use this review assignment template
        ///     as default one.
        /// </summary>
        public ICollection<Channel> ChannelsWithDefaultReviewAssignmentTemplate { get; set; }

        /// <summary>
        /// Starts every collection as an empty HashSet, so a new template can have items added
        /// without a null check.
        /// </summary>
        public ReviewAssignmentTemplate()
        {
            PackageSessions = new HashSet<PackageSessions>();
            TreeContext = new HashSet<aQ.Domain.Models.Tree.TreeContext>();
            ChannelsWithDefaultReviewAssignmentTemplate = new HashSet<Channel>();
        }

        /// <summary>
        /// Has no return path other than the object passed in, so callers may use either reference.
        /// Deserialization errors in JsonData propagate to the caller.
        /// </summary>
        public AssignmentTemplateData BuildTemplateDataForReview(AssignmentTemplateData assignmentTemplateDataForPublication)
        {
            AssignmentTemplateData templateDataForReview = JsonConvert.DeserializeObject<AssignmentTemplateData>(JsonData);
            // These eleven settings are copied for every Type, Custom included; only the resource
            // handling below depends on Type. The publication's other fields keep their own
            // values.
            assignmentTemplateDataForPublication.LinearNavigationInCasus = templateDataForReview.LinearNavigationInCasus;
            assignmentTemplateDataForPublication.ShowCorrection = templateDataForReview.ShowCorrection;
            assignmentTemplateDataForPublication.ShowSolution = templateDataForReview.ShowSolution;
            assignmentTemplateDataForPublication.ShowFeedback = templateDataForReview.ShowFeedback;
            assignmentTemplateDataForPublication.RandomizePackageNodes = templateDataForReview.RandomizePackageNodes;
            assignmentTemplateDataForPublication.UseAssetReproductionAmount = templateDataForReview.UseAssetReproductionAmount;
            assignmentTemplateDataForPublication.AllowNavigateToCasusContent = templateDataForReview.AllowNavigateToCasusContent;
            assignmentTemplateDataForPublication.GlobalAssetReproductionAmount = templateDataForReview.GlobalAssetReproductionAmount;
            assignmentTemplateDataForPublication.ShowListOfQuestionsOnFinish = templateDataForReview.ShowListOfQuestionsOnFinish;
            assignmentTemplateDataForPublication.ShowListOfQuestionsOnFinishPart = templateDataForReview.ShowListOfQuestionsOnFinishPart;
            assignmentTemplateDataForPublication.NavigationMode = templateDataForReview.NavigationMode;

            // Example: an AnswerCorrectionSolutionFeedbackPrint template ends with both print keys
            // set to Show true, an Answer template with both false, and a Custom template leaves
            // Resources exactly as it was passed in.
            if (Type == ReviewAssignmentTemplateType.AnswerCorrectionSolutionFeedbackPrint)
            {
                // The flags are changed on the list returned by MapToCompleteList, not on the
                // stored list. Reversing this order, or leaving out the final
                // MapToDifferenceFromDefault, changes what ends up in Resources.
                assignmentTemplateDataForPublication.Resources = assignmentTemplateDataForPublication.Resources.MapToCompleteList();
                // Keys are matched exactly and with case; any resource with another key keeps its
                // Show value.
                foreach (var printResource in assignmentTemplateDataForPublication.Resources.Where(r => r.Key == "button.printassignment" || r.Key == "button.print"))
                {
                    printResource.Show = true;
                }
                assignmentTemplateDataForPublication.Resources = assignmentTemplateDataForPublication.Resources.MapToDifferenceFromDefault();
            }           
            //Custom type is chosen when some changes have been customized programmatically
            //For example in Publication wizard if ReviewTemplateType.Custom was chosen, values from SessionReview Template shoudn't be used in order not to lose customized changes
            //In case some other review assignment templates are choosen, values from this ReviewAssignmentTemplates should be set also in PublicationsAssignmentTemplateData
            else if(Type != ReviewAssignmentTemplateType.Custom)
            {
                // Covers every type except the print type and Custom, and applies the same
                // sequence of mapping, setting flags and mapping back as above, only with Show set
                // to false.
                assignmentTemplateDataForPublication.Resources = assignmentTemplateDataForPublication.Resources.MapToCompleteList();
                foreach (var printResource in assignmentTemplateDataForPublication.Resources.Where(r => r.Key == "button.printassignment" || r.Key == "button.print"))
                {
                    printResource.Show = false;
                }

                assignmentTemplateDataForPublication.Resources = assignmentTemplateDataForPublication.Resources.MapToDifferenceFromDefault();
            }

            return assignmentTemplateDataForPublication;
        }
    }
}
