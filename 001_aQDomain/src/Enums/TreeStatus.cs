namespace aQ.Domain.Enums;

/// <summary>
/// Tree status from 1 to 6; Reviewed (5) and Live (6) come after Archived (4) in number.
/// </summary>
public enum TreeStatus
{
    InCreation = 1,
    ToBeValidated = 2,
    Validated = 3,
    Archived = 4,
    Reviewed = 5,
    Live = 6
}
