/*
 * Which timestamp an advanced report times by: start, finish or last activity.
 */
namespace aQ.Domain.Enums;

public enum AdvancedReportTimingType
{
    StartedOn,
    FinishedOn,
    LastActivity
}
