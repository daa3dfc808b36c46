/*
 * Entity kinds a report source queries, numbered from zero, Root first.
 */
namespace aQ.Domain.Enums;

public enum AdvancedReportEntityType
{
    Root = 0,
    Schedule = 1,
    Assignment = 2,
    Group = 3,
    User = 4,
    Session = 5,
}
