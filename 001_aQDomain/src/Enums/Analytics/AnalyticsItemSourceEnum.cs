/*
 * Sources an analytics item can come from, numbered from Dialog as 1 to API as 7.
 */
namespace aQ.Domain.Enums.Analytics;

public enum AnalyticsItemSourceEnum
{
    Dialog = 1,
    Excel,
    QTI,
    AQP,
    XLIFF,
    PDF,
    API
}
