namespace aQ.Domain.Enums;

/// <summary>
/// Tree node kind: Folder 0, Casus 1, Item 2.
/// </summary>
public enum TreeNodeType
{
    Folder,
    Casus,
    Item
}
