namespace aQ.Domain.Enums;

/// <summary>
/// Event kinds written to a schedule log, each given an explicit number from 0 to 14, so the number
/// of an existing member does not shift when members are added.
/// </summary>
public enum ScheduleLogEventType
{
    Created = 0,
    DeletedParticipant = 1,
    PublishedSchedule = 2,
    DeletedAssignment = 3,
    DeletedNotification = 4,
    NotificationSent = 5,
    ScheduleFinished = 6,
    ArchivedSchedule = 7,
    RestoredSchedule = 8,
    UpdateSchedule = 9,
    PublishedScheduleModified = 10,
    DuplicatedSchedule = 11,
    LiveScheduleModified = 12,
    FinishedScheduleModified = 13,
    QuickPublished = 14
}
