/*
 * Tag targets as bit flags 1, 2, 4 and 8; no member has value 0.
 */
namespace aQ.Domain.Enums;

[Flags]
public enum TagType
{
    Assignment = 1,
    AssignmentPart = 2,
    ScormAssignment = 4,
    Schedule = 8
}
