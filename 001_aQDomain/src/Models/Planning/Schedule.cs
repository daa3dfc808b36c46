using aQ.Domain.Enums;
using EntityFrameworkCore.Projectables;
using System;

namespace aQ.Domain.Models.Planning;

/// <summary>
/// A planned sitting of an assignment, with the access and review dates its sessions fall back to.
/// </summary>
public class Schedule
{
    public int ScheduleStateId { get; set; }

    public DateTimeOffset? AccessStart { get; set; }

    public DateTimeOffset? AccessStop { get; set; }

    public DateTimeOffset? FixedEndTime { get; set; }

    public DateTimeOffset? ReviewStart { get; set; }

    public DateTimeOffset? ReviewStop { get; set; }

    public bool ReviewEnabled { get; set; }

    /// <summary>
    /// Only a Published schedule is refined by the reference date: strictly after AccessStart and
    /// strictly before AccessStop it is Live, and from AccessStop onward Finished. At exactly
    /// AccessStart, or in any other state, the stored ScheduleStateId is returned cast unchanged,
    /// which relies on the state ids matching the enum values.
    /// </summary>
    [Projectable]
    public CalculatedScheduleStatus CalculateScheduleStatus(DateTimeOffset referenceDate) =>
        (CalculatedScheduleStatus)ScheduleStateId == CalculatedScheduleStatus.Published && referenceDate > AccessStart
            ? (referenceDate < AccessStop ? CalculatedScheduleStatus.Live : CalculatedScheduleStatus.Finished)
            : (CalculatedScheduleStatus)ScheduleStateId;
}
