/*
 * Actions on an item comment, numbered from 1, so zero matches no action.
 */
namespace aQ.Domain.Enums;

public enum ItemCommentAction
{
    Created = 1,
    Replied = 2,
    Resolved = 3
}
