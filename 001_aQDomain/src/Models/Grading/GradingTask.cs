/*
 * A named grading task in a channel with a status and audit fields for creation, last modification
 * and closing. Its stages and the package sessions it covers hang off it as child collections.
 */
using aQ.Domain.Enums;
using aQ.Domain.Models.Entity;
using aQ.Domain.Models.Management;
using System;
using System.Collections;
using System.Collections.Generic;

namespace aQ.Domain.Models.Grading;
public class GradingTask : ChannelEntity
{
    public int GradingTaskId { get; set; }

    public string Name { get; set; }

    public GradingTaskStatus Status { get; set; }

    public DateTimeOffset CreatedOn { get; set; }

    public int CreatedById { get; set; }

    public DateTimeOffset ModifiedOn { get; set; }

    public int ModifiedById { get; set; }

    public DateTimeOffset? ClosedOn { get; set; }

    /// <summary>
    /// Nullable, like ClosedOn, so a task can exist with no closing time or closing user.
    /// </summary>
    public int? ClosedById { get; set; }

    public virtual User CreatedBy { get; set; } = null!;

    public virtual User ModifiedBy { get; set; } = null!;

    public virtual User ClosedBy { get; set; }

    public virtual ICollection<GradingTaskStage> GradingTaskStages { get; set; }

    public virtual ICollection<GradingTaskSession> GradingTaskSessions { get; set; }
}
