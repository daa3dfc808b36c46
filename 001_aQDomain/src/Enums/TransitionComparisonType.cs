namespace aQ.Domain.Enums;

/// <summary>
/// Transition comparison; None is -1, so an unset value of 0 reads as SmallerThan.
/// </summary>
public enum TransitionComparisonType
{
    None = -1,
    SmallerThan = 0,
    SmallerThanOrEqual = 1,
    Equal = 2,
    ItemChoice = 3
}
