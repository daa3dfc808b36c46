namespace aQ.Domain.Enums;

/// <summary>
/// Active is 0, so a default user status is Active.
/// </summary>
public enum UserStatus
{
    /// <summary>
    ///     Active
    /// </summary>
    Active = 0,

    /// <summary>
    ///     Inactive
    /// </summary>
    Inactive = 1,

    /// <summary>
    ///     Deleted
    /// </summary>
    Deleted = 2
}
