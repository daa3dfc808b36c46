/*
 * Grading states, with NoGrading as the zero default.
 */
namespace aQ.Domain.Enums;

public enum GradingStatus
{
    NoGrading,
    ToBeGraded,
    InProgress,
    Completed
}
