namespace aQ.Domain.Enums;

/// <summary>
/// Tree kinds numbered 1 to 5; no member has value 0.
/// </summary>
public enum TreeType
{
    WorkspaceTree = 1,
    WorkspaceRecycleBinTree = 2,
    ExerciseTree = 3,
    AssessmentTree = 4,
    ScormTree = 5
}
