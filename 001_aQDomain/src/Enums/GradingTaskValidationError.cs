/*
 * Reasons validation rejects a grading task, numbered from 0 (NoSessions) to 5.
 */
namespace aQ.Domain.Enums;

public enum GradingTaskValidationError
{
    NoSessions,
    StageDeadlineNotInFuture,
    NotAllGradersAssignedInFirstStage,
    CannotChangeLiveGradingOfLiveTask,
    CannotAddSessionsToLiveTask,
    CannotRemoveSessionsFromLiveTask
}
