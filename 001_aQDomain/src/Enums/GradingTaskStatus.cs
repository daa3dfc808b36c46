/*
 * Grading task states, numbered from 0 (Draft) to 3 (Closed).
 */
namespace aQ.Domain.Enums;

public enum GradingTaskStatus
{
    Draft,
    Published,
    Live,
    Closed
}
