namespace aQ.Domain.Enums;

/// <summary>
/// Kinds of entity that can be shared, with implicit values 0 to 6.
/// </summary>
public enum SharedEntityType
{
    ItemFolder,
    Scenario,
    Assignment,
    ScormAssignment,
    Schedule,
    ItemDevelopmentReport,
    AdvancedReport
}
