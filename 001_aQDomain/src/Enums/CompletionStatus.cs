/*
 * Completion states, with Incomplete as the zero default.
 */
namespace aQ.Domain.Enums;

public enum CompletionStatus
{
    Incomplete,
    Completed,
    Archived,
    WarehouseUpdated
}
