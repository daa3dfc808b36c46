namespace aQ.Domain.Enums;

/// <summary>
///     Status encompasses whether the user can take this assignment
/// </summary>
public enum ScheduleStatus
{
    /// <summary>
    /// Numbering starts at 1; a zero status matches no member.
    /// </summary>
    Draft = 1,
    Published = 2,
    Archived = 3
}
