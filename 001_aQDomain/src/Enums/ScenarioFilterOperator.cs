namespace aQ.Domain.Enums;

/// <summary>
/// Joins scenario filters; Undefined is 0, the default for an unset value.
/// </summary>
public enum ScenarioFilterOperator
{
    Undefined,
    And,
    Or
}
