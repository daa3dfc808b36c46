namespace aQ.Domain.Enums;

public enum NotificationState
{
    //Do not change values as they are also used as input
    New = 1,
    /// <summary>
    /// Follows New at 1, so InProgress is 2, Finished 3 and Error 4.
    /// </summary>
    InProgress,
    Finished,
    Error
}
