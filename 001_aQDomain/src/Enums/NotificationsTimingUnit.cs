/*
 * Units for notification timing: days (0), hours (1) or minutes (2).
 */
namespace aQ.Domain.Enums;

public enum NotificationsTimingUnit
{
    Days,
    Hours,
    Minutes
}
