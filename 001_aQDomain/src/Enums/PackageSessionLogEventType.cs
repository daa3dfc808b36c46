/*
 * Event kinds for a package session log, each pinned to an explicit number from 0 to 15, so a
 * member's number stays the same if members are moved or added.
 */
namespace aQ.Domain.Enums;

public enum PackageSessionLogEventType
{
    Created = 0,
    Started = 1,
    Resumed = 2,
    Submitted = 3,
    Unlocked = 4,
    Warning = 5,
    Incident = 6,
    Reopened = 7,
    AddedTime = 8,
    Message = 9,
    ConnectionRestored = 10,
    FinishedBySupervisor = 11,
    Deleted = 12,
    Locked = 13,
    SubtractedTime = 14,
    ReviewStarted = 15
}
