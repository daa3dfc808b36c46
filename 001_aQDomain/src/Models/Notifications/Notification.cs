using aQ.Domain.Enums;

namespace aQ.Domain.Models.Notifications;

/// <summary>
/// Base of the notifications sent to a user; each kind sets its Type.
/// </summary>
public class Notification
{
    public NotificationType Type { get; set; }
}
