namespace aQ.Domain.Enums;

/// <summary>
/// Scenario log event kinds with fixed numbers from 0 to 6.
/// </summary>
public enum ScenarioLogEventType
{
    Created = 0,
    Duplicated = 1,
    AssignmentCreated = 2,
    Archived = 3,
    Approved = 4,
    Draft = 5,
    Restored = 6
}
