namespace aQ.Domain.Enums;

/// <summary>
/// Attempt filter; All is -1, Undefined is 0, and First, Last and Best use 1, 2 and 4.
/// </summary>
public enum SessionAttemptFilter
{
    All = -1,
    Undefined = 0,
    First = 1,
    Last = 2,
    Best = 4
}
