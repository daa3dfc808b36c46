namespace aQ.Domain.Enums;

/// <summary>
/// Resthook event kinds; SessionFinished is 1 and AssignmentResultsPublished follows as 2.
/// </summary>
public enum ResthookEventType
{
    SessionFinished = 1,
    AssignmentResultsPublished
}
