namespace aQ.Domain.Enums;

/// <summary>
/// Scenario lifecycle state; Draft is 0, so an unset value reads as Draft.
/// </summary>
public enum ScenarioStatus
{
    Draft = 0,
    Validated = 1,
    Archived = 2,
}
