namespace aQ.Domain.Enums;

/// <summary>
/// Session lifecycle: NotStarted 0, Started 1, Finished 2, Expired 3.
/// </summary>
public enum SessionStatus
{
    NotStarted = 0,
    Started = 1,
    Finished = 2,
    Expired = 3
}
