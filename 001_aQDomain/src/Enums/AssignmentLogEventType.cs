/*
 * Kinds of assignment log event, numbered implicitly from 0, so PublishResults is 20 and inserting
 * a member mid-list renumbers every later one.
 */
namespace aQ.Domain.Enums;

public enum AssignmentLogEventType
{
    Created,
    CreatedFromWorkSpace,
    CreatedFromScenario,
    Archived,
    Unarchived,
    StatusChanged,
    Duplicated,
    ApprovedAssignmentEdited,
    Restored,
    SentForReview,
    Approved,
    Reviewed,
    Draft,
    ToBeReviewed,
    Live,
    Neutralised,
    UndoNeutralised,
    Eliminated,
    UndoEliminated,
    Deleted,
    PublishResults
}
