/*
 * Assigns one user to one review item and records whether that user has reviewed it.
 */
using aQ.Domain.Models.Entity;

namespace aQ.Domain.Models.ContentReview
{
    public class ReviewItemReviewer : ChannelEntity
    {
        public int ReviewItemReviewerId { get; set; }
        /// <summary>
        /// TaskId with TreeStructureId matches ReviewItem's ids; TaskId with UserId matches
        /// Reviewer's.
        /// </summary>
        public int TaskId { get; set; }
        public int TreeStructureId { get; set; }
        public int UserId { get; set; }
        public bool Reviewed { get; set; }

        public virtual ReviewItem ReviewItem { get; set; }
        public virtual Reviewer Reviewer { get; set; }
    }
}
