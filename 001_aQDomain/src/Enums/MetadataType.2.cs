namespace aQ.Domain.Enums;

public enum MetadataType
{
    /// <summary>
    /// Value 3 is unused; Undefined is -1, so the default 0 matches no member.
    /// </summary>
    Enum = 1,
    Number = 2,
    MultiSelectEnum = 4,
    EditableMultiSelectEnum = 5,
    EditableEnum = 6,
    Undefined = -1
}
