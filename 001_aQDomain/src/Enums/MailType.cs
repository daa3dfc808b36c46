/*
 * Kinds of mail, numbered implicitly from 0 (AssignmentShared) to 16 (AdvancedReportShared), so
 * adding a member anywhere but the end shifts every later value.
 */
namespace aQ.Domain.Enums;

public enum MailType
{
    AssignmentShared,
    AssignmentAskForReview,
    AssignmentSubmitted,
    ChoosePassword,
    ScheduleShared,
    SendNotification,
    NotifyUserAccess,
    CertificateMail,
    RootFolderShared,
    UserAddedToGroup,
    ExportSessionStatusUpdate,
    ResthookStatusUpdate,
    ItemDevelopmentReportShared,
    ScheduleResultsAvailable,
    UserAddedAsGroupResponsible,
    ExportDownloadAvailable,
    AdvancedReportShared
}
