/*
 * Computed schedule statuses, with Undefined as the zero default.
 */
namespace aQ.Domain.Enums;

public enum CalculatedScheduleStatus
{
    Undefined,
    Draft,
    Published,
    Archived,
    Live,
    Finished
}
