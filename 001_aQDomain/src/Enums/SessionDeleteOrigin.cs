namespace aQ.Domain.Enums;

/// <summary>
/// Where a session deletion started, from Reporting as 0 to Schedule as 5.
/// </summary>
public enum SessionDeleteOrigin
{
    Reporting,
    Assignment,
    AccessCodes,
    Maintenance,
    Api,
    Schedule
}
