/*
 * Shows an advanced report result as passed (0), failed (1) or a percentage (2).
 */
namespace aQ.Domain.Enums;

public enum AdvancedReportResultType
{
    Passed,
    Failed,
    Percentage
}
