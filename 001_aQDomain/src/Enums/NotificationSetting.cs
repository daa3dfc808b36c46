/*
 * Notification settings numbered from 1; the members after EnableExportMails take the implicit
 * values 2 to 8 that the trailing comments record.
 */
namespace aQ.Domain.Enums;

public enum NotificationSetting
{
    EnableExportMails = 1,
    EnableAdvancedReportMails, // = 2,
    EnableContentSharingMails, // = 3,
    EnableItemCommentMails, // = 4
    ImportItemBanksCompleted, // = 5
    ImportItemBanksFailed, // = 6
    ItemBankImportConflictingInstancesDetected, // = 7
    ChannelOutOfSyncWithTelicentral // = 8
}
