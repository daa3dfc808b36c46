/*
 * Links a package session to a grading task and stores how many gradable items that session holds.
 * GradingSession.IsGradable treats a count of zero as not gradable.
 */
using aQ.Domain.Models.Sessions;
using System.Collections.Generic;

namespace aQ.Domain.Models.Grading;

public class GradingTaskSession
{
    public int PackageSessionId { get; set; }

    public int GradingTaskId { get; set; }

    public int GradableItemsCount { get; set; }

    public virtual PackageSessions PackageSession { get; set; } = null!;

    public virtual GradingTask GradingTask { get; set; } = null!;

    public virtual ICollection<GradingSession> GradingSessions { get; set; }
}
