/*
 * Stores one session's own dates and derives its effective ones: each Calculated property returns
 * the session's value when it is set, else the linked Schedule's. Status reads
 * CalculatedAccessStop, so a session without its own access stop needs Schedule loaded to expire
 * on time.
 */
using aQ.Domain.Enums;
using aQ.Domain.Models.Planning;
using EntityFrameworkCore.Projectables;
using System;

namespace aQ.Domain.Models.Sessions;

/// <summary>
/// One candidate's session of an assignment. Its access and review dates fall back to those of
/// its schedule.
/// </summary>
public class PackageSessions
{
    public DateTimeOffset? StartDateTime { get; set; }

    public DateTimeOffset? StopDateTime { get; set; }

    public bool StartExpired { get; set; }

    public DateTimeOffset? AccessStart { get; set; }

    public DateTimeOffset? AccessStop { get; set; }

    public DateTimeOffset? FixedEndTime { get; set; }

    public DateTimeOffset? ReviewStart { get; set; }

    public DateTimeOffset? ReviewStop { get; set; }

    public bool? ReviewEnabled { get; set; }

    public virtual Schedule Schedule { get; set; }

    /// <summary>
    /// Expired applies only while StopDateTime is null: the StartExpired flag, an unstarted session
    /// past its effective access stop, or a started one more than 24 hours past it. For example,
    /// started two hours ago with the access stop one hour ago gives Started.
    /// </summary>
    [Projectable]
    public SessionStatus Status =>
        (StopDateTime != null ? false :
            StartExpired ||
            (StartDateTime == null && CalculatedAccessStop != null && CalculatedAccessStop < DateTime.UtcNow) ||
            (StartDateTime != null && CalculatedAccessStop != null && CalculatedAccessStop < DateTime.UtcNow.AddHours(-24)))
            ? SessionStatus.Expired
            : StopDateTime != null ? SessionStatus.Finished
            : StartDateTime == null ? SessionStatus.NotStarted
            : SessionStatus.Started;

    [Projectable]
    public DateTimeOffset? CalculatedFixedEndTime => FixedEndTime ?? (Schedule != null ? Schedule.FixedEndTime : null);

    [Projectable]
    public DateTimeOffset? CalculatedAccessStart => AccessStart ?? (Schedule != null ? Schedule.AccessStart : null);

    [Projectable]
    public DateTimeOffset? CalculatedAccessStop => AccessStop ?? (Schedule != null ? Schedule.AccessStop : null);

    /// <summary>
    /// With no value of its own and no schedule, review counts as enabled only when both of the
    /// session's own review dates are set.
    /// </summary>
    [Projectable]
    public bool CalculatedReviewEnabled => ReviewEnabled ?? (Schedule != null ? Schedule.ReviewEnabled : ReviewStart.HasValue && ReviewStop.HasValue);

    [Projectable]
    public DateTimeOffset? CalculatedReviewStart => ReviewStart ?? (Schedule != null ? Schedule.ReviewStart : null);

    [Projectable]
    public DateTimeOffset? CalculatedReviewStop => ReviewStop ?? (Schedule != null ? Schedule.ReviewStop : null);
}
