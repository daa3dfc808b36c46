namespace aQ.Domain.Enums;

/// <summary>
/// Where a passing score applies, with implicit values 0, 1 and 2.
/// </summary>
public enum PassingScoreType
{
    AssignmentOnly,
    PartsOnly,
    AssignmentAndParts
}
