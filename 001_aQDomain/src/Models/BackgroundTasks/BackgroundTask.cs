/*
 * Abstract base for a long-running job owned by a user within a channel, holding its identity,
 * type, timestamps and outcome. The three Has* methods move it between states, and each one sets
 * State and stamps a time. Each takes an optional time value and falls back to the current UTC
 * moment. None of them checks the current State, so calls are accepted in any order.
 */
using aQ.Domain.Enums;
using aQ.Domain.Models.Entity;
using aQ.Domain.Models.Management;
using aQ.Domain.Models.Notifications;

namespace aQ.Domain.Models.BackgroundTasks
{
    public abstract class BackgroundTask : ChannelEntity
    {
        public Guid TaskId { get; set; }
        public BackgroundTaskType Type { get; set; }
        public DateTimeOffset CreatedOn { get; set; }
        public DateTimeOffset? StartedOn { get; set; }
        public DateTimeOffset? EndedOn { get; set; }
        public BackgroundTaskState State { get; set; }
        public TaskExceptionType? ExceptionType { get; set; }
        public string ExceptionProperties { get; set; }

        public int UserId { get; set; }

        public virtual User User { get; set; }
        public virtual ICollection<BackgroundTaskNotification> Notifications { get; set; }

        /// <summary>
        /// exceptionType defaults to General and exceptionProperties defaults to an empty string,
        /// so ExceptionProperties is overwritten even when no detail is passed.
        /// </summary>
        public void HasFailed(DateTimeOffset? now = null, TaskExceptionType exceptionType = TaskExceptionType.General, string exceptionProperties = "")
        {
            State = BackgroundTaskState.Failed;
            EndedOn = now ?? DateTimeOffset.UtcNow;
            ExceptionType = exceptionType;
            ExceptionProperties = exceptionProperties;
        }

        public void HasFinished(DateTimeOffset? now = null)
        {
            State = BackgroundTaskState.Finished;
            EndedOn = now ?? DateTimeOffset.UtcNow;
        }

        /// <summary>
        /// Only StartedOn is set here; EndedOn is set by HasFinished or HasFailed.
        /// </summary>
        public void HasStarted(DateTimeOffset? now = null)
        {
            State = BackgroundTaskState.Started;
            StartedOn = now ?? DateTimeOffset.UtcNow;
        }
    }
}
