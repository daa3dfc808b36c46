/*
 * One tree structure placed in a review task at an Order position, together with the reviewers
 * assigned to it.
 */
using System.Collections.Generic;
using aQ.Domain.Models.Entity;
using aQ.Domain.Models.Tree;

namespace aQ.Domain.Models.ContentReview
{
    public class ReviewItem : ChannelEntity
    {
        public int TaskId { get; set; }
        public int TreeStructureId { get; set; }
        /// <summary>
        /// Nothing here keeps Order values unique within a task.
        /// </summary>
        public int Order { get; set; }

        public virtual ContentReviewTask ContentReviewTask { get; set; }
        public virtual TreeStructure TreeStructure { get; set; }
        public virtual ICollection<ReviewItemReviewer> Reviewers { get; set; }
    }
}
