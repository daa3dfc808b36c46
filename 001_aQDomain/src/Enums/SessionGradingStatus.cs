namespace aQ.Domain.Enums;

/// <summary>
/// None is 0 and means no grading state has been set.
/// </summary>
public enum SessionGradingStatus
{
    None = 0,
    ToBeGraded = 1, // Could not be graded automatically by engine, and will therefore need to be graded manually
    GradingInProgress = 2, // Is manual grading in progress?
    GradingCompleted = 3 // Is manual grading completed?
}
