namespace aQ.Domain.Enums;

public enum NotificationType
{
    //Do not change values as they are also used as input
    BackgroundTask = 1,
    /// <summary>
    /// Share is 2 and ItemComment is 3.
    /// </summary>
    Share,
    ItemComment
}
