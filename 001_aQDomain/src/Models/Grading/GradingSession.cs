using aQ.Domain.Enums;
using aQ.Domain.Models.Management;
using aQ.Domain.Models.Sessions;
using EntityFrameworkCore.Projectables;
using System;
using System.Collections.Generic;

namespace aQ.Domain.Models.Grading;

/// <summary>
/// One grader's work on one package session within one grading task stage.
/// </summary>
public class GradingSession
{
    /// <summary>
    /// Foreign key
    /// </summary>
    public int GradingTaskStageId { get; set; }

    /// <summary>
    /// Foreign key
    /// </summary>
    public int PackageSessionId { get; set; }

    /// <summary>
    /// Foreign key
    /// </summary>
    public int? GraderId { get; set; }

    /// <summary>
    /// Whether the grading session has been marked as finished
    /// </summary>
    public bool Finished { get; set; }

    /// <summary>
    /// The time the grading session has been marked as finished
    /// </summary>
    public DateTimeOffset? FinishedOn { get; set; }

    /// <summary>
    /// The amount of confirmed session nodes in the grading session
    /// </summary>
    public int ConfirmedGradableSessionNodeCount { get; set; }

    /// <summary>
    /// Marked as non-null although GraderId is nullable, so this can be null when no grader is
    /// assigned.
    /// </summary>
    public virtual User Grader { get; set; } = null!;

    public virtual PackageSessions PackageSession { get; set; } = null!;

    public virtual GradingTaskStage GradingTaskStage { get; set; } = null!;

    public virtual GradingTaskSession GradingTaskSession { get; set; } = null!;

    public virtual ICollection<GradingSessionNode> GradingSessionNodes { get; set; }

    /// <summary>
    /// Translated into SQL by Projectables, so the rule stays usable inside queries. Live grading
    /// accepts any session that has started, while other grading waits until the session is
    /// finished. Sessions that are finished or expired, and tasks with no gradable items, never
    /// qualify.
    /// </summary>
    [Projectable]
    public bool IsGradable =>
        !Finished &&
        ((GradingTaskStage.LiveGrading && PackageSession.Status != SessionStatus.NotStarted) ||
        (!GradingTaskStage.LiveGrading && PackageSession.Status == SessionStatus.Finished)) &&
        GradingTaskSession.GradableItemsCount != 0 &&
        PackageSession.Status != SessionStatus.Expired;
}
