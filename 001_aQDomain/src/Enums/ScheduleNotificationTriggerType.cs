namespace aQ.Domain.Enums;

/// <summary>
/// Triggers for schedule notifications, numbered 1 to 3; 0 has no name.
/// </summary>
public enum ScheduleNotificationTriggerType
{
    ScheduleAccessStart = 1,
    ScheduleAccessStop = 2,
    ResultsAvailable = 3
}
