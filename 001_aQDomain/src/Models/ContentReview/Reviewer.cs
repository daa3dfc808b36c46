/*
 * A user's part in a review task: a progress state, a count of reviewed items and an optional
 * finish time.
 */
using System;
using aQ.Domain.Enums;
using aQ.Domain.Models.Management;

namespace aQ.Domain.Models.ContentReview
{
    public class Reviewer
    {
        public int TaskId { get; set; }
        public int UserId { get; set; }
        public ReviewProgressState Progress { get; set; }
        /// <summary>
        /// Stored as a number, not computed from the item-reviewer records.
        /// </summary>
        public int ItemsReviewed { get; set; }
        public DateTimeOffset? FinishedOn { get; set; }

        public virtual ContentReviewTask ContentReviewTask { get; set; }
        public virtual User User { get; set; }
    }
}
