namespace aQ.Domain.Enums;

/// <summary>
/// Kinds of task failure; General is 0, followed by nine limit-reached cases with implicit values 1
/// to 9.
/// </summary>
public enum TaskExceptionType
{
    General,
    AssignmentExportLimitReached,
    SessionExportLimitReached,
    UserExportLimitReached,
    ExportPageLimitReached,
    GroupExportLimitReached,
    AdvancedReportExportLimitReached,
    SignInCodeExportLimitReached,
    ItemExportLimitReached,
    AssignmentSessionLimitReached
}
