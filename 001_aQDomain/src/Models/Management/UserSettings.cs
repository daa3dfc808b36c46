/*
 * Per-user, channel-scoped settings: a free-form Data string, a view mode, and a time-zone
 * detection flag that starts true.
 */
using aQ.Domain.Models.Entity;
using aQ.Domain.Enums;

namespace aQ.Domain.Models.Management;

public class UserSettings : ChannelEntity
{
    public int UserSettingId { get; set; }
    public int UserId { get; set; }
    public string Data { get; set; }
    public ViewMode ViewMode { get; set; }
    public User User { get; set; }
    public bool AutomaticallyDetectTimeZone { get; set; } = true;
}
