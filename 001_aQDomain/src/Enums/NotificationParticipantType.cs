/*
 * Which participants a notification targets, numbered from 0 to 2.
 */
namespace aQ.Domain.Enums;

public enum NotificationParticipantType
{
    NotStartedParticipants = 0,
    AllParticipants = 1,
    FinishedOneAssignmentParticipants = 2
}
