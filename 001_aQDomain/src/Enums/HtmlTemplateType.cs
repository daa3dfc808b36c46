/*
 * Kinds of HTML template, with None as the zero default.
 */
namespace aQ.Domain.Enums;

public enum HtmlTemplateType
{
    None,
    ForgotPassword,
    ScheduleNotification,
    TreeExport
}
