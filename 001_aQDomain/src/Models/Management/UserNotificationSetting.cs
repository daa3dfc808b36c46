/*
 * Stores whether one notification setting is enabled for one user; the empty constructor leaves
 * Enabled false.
 */
using aQ.Domain.Enums;

namespace aQ.Domain.Models.Management;

public class UserNotificationSetting
{
    public int UserId { get; set; }
    public NotificationSetting Setting { get; set; }
    public bool Enabled { get; set; }

    public virtual User User { get; set; }

    public UserNotificationSetting()
    {
    }
}
