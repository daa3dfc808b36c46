namespace aQ.Domain.Enums;

/// <summary>
/// Three quick-publish targets with implicit values 0, 1 and 2.
/// </summary>
public enum QuickPublishType
{
    Draft,
    Schedule,
    AccessCodes
}
