namespace aQ.Domain.Enums;

/// <summary>
/// Relation used by a scenario filter; Undefined is 0 and the rest run 1 to 9.
/// </summary>
public enum ScenarioFilterRelation
{
    Undefined,
    Is,
    IsNot,
    Contains,
    DoesNotContain,
    On,
    Before,
    After,
    LargerThan,
    SmallerThan
}
