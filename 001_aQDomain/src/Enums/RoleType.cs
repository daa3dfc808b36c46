namespace aQ.Domain.Enums;

/// <summary>
/// Role kinds; Admin is 0, so an unset RoleType reads as Admin.
/// </summary>
public enum RoleType
{
    Admin,
    Normal,
    Webservice
}
