namespace aQ.Domain.Enums;

/// <summary>
/// Session status filter with All as -1 and Undefined as 0; the rest take 1, 2, 4 and 5.
/// </summary>
public enum SessionStatusFilter
{
    All = -1,
    Undefined = 0,
    NotStarted = 1,
    InProgress = 2,
    Finished = 4,
    NotFinished = 5
}
