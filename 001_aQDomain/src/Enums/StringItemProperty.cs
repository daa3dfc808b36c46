namespace aQ.Domain.Enums;

/// <summary>
/// Selects an item property: Name 0, ItemType 1, CreatedOn 2, ModifiedOn 3.
/// </summary>
public enum StringItemProperty
{
    Name = 0,
    ItemType = 1,
    CreatedOn = 2,
    ModifiedOn = 3
}
