/*
 * States of a background task, numbered from 0 (Queued) to 3 (Failed).
 */
namespace aQ.Domain.Enums;

public enum BackgroundTaskState
{
    Queued,
    Started,
    Finished,
    Failed
}
