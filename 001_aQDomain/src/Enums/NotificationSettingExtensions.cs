/*
 * Supplies the default on or off value of a notification setting.
 */
namespace aQ.Domain.Enums;

public static class NotificationSettingExtensions
{
    /// <summary>
    /// Returns the default value for a notification setting.
    /// </summary>
    /// <param name="setting"></param>
    /// <returns></returns>
    public static bool GetDefault(this NotificationSetting setting)
    {
        // Each listed setting defaults to true; any other value throws NotImplementedException, so
        // a new NotificationSetting member needs an arm here before GetDefault is called on it.
        return setting
        switch
        {
            NotificationSetting.ImportItemBanksCompleted => true,
            NotificationSetting.ImportItemBanksFailed => true,
            NotificationSetting.ItemBankImportConflictingInstancesDetected => true,
            NotificationSetting.ChannelOutOfSyncWithTelicentral => true,
            _ => throw new NotImplementedException()
        };
    }
}
