/*
 * How notifications target assignments, where All and Any take the negative values -1 and -2.
 */
namespace aQ.Domain.Enums;

public enum NotificationAssignmentType
{
    Specific = 0,
    All = -1,
    Any = -2
}
