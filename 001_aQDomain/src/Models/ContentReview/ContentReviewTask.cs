/*
 * A review assignment in a channel with a name, instructions, a deadline and a status. It has an
 * optional assignment template plus the reviewers and items under review. It records creation and
 * modification audit fields, and optional publishing and deadline-change times.
 */
using System;
using System.Collections.Generic;
using aQ.Domain.Enums;
using aQ.Domain.Models.Contexts;
using aQ.Domain.Models.Entity;
using aQ.Domain.Models.Management;

namespace aQ.Domain.Models.ContentReview
{
    public class ContentReviewTask : ChannelEntity
    {
        public int TaskId { get; set; }
        public string Name { get; set; }
        public string Instruction { get; set; }
        public DateTimeOffset Deadline { get; set; }
        public ContentReviewTaskStatus Status { get; set; }
        public int CreatedBy { get; set; }
        public DateTimeOffset CreatedOn { get; set; }
        public int ModifiedBy { get; set; }
        public DateTimeOffset ModifiedOn { get; set; }
        public int? AssignmentTemplateId { get; set; }
        /// <summary>
        /// Nullable, unlike Deadline, so a task can exist with neither of these times recorded.
        /// </summary>
        public DateTimeOffset? PublishedOn { get; set; }
        public DateTimeOffset? ModifiedDeadlineOn { get; set; }

        public virtual User CreatedByUser { get; set; }
        public virtual User ModifiedByUser { get; set; }
        public virtual AssignmentTemplate AssignmentTemplate { get; set; }
        public virtual ICollection<Reviewer> Reviewers { get; set; }
        public virtual ICollection<ReviewItem> Items { get; set; }
    }
}
