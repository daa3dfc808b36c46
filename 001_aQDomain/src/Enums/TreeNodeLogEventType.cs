namespace aQ.Domain.Enums;

/// <summary>
/// Tree node log events with explicit values 0 to 16; the version comment events take 6 to 9, and
/// replies to those comments take 10 to 12.
/// </summary>
public enum TreeNodeLogEventType
{
    Created = 0,
    Duplicated = 1,
    CreatedByImport = 2,
    VersionCreated = 3,
    StatusChanged = 4,
    StatusChangedBySystem = 5,
    VersionCommentAdded = 6,
    VersionCommentEdited = 7,
    VersionCommentDeleted = 8,
    VersionCommentResolved = 9,
    ReplyToVersionCommentAdded = 10,
    ReplyToVersionCommentEdited = 11,
    ReplyToVersionCommentDeleted = 12,
    VersionRestored = 13,
    MovedToDifferentFolder = 14,
    Deleted = 15,
    Restored = 16
}
