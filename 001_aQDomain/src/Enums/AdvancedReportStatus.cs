/*
 * States of an advanced report, numbered from 0 (Draft) to 4 (Error).
 */
namespace aQ.Domain.Enums;

public enum AdvancedReportStatus
{
    Draft,
    Queued,
    Generating,
    Generated,
    Error
}
