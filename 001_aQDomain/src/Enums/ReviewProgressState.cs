namespace aQ.Domain.Enums;

/// <summary>
/// Review progress in a byte-sized enum, with three states from 0 to 2.
/// </summary>
public enum ReviewProgressState : byte
{
    NotStarted = 0,
    InProgress = 1,
    Finished = 2
}
