/*
 * Kinds of block filter, by item property or metadata type, with Undefined as 0.
 */
namespace aQ.Domain.Enums;

public enum BlockFilterType
{
    Undefined,
    StringItemProperty,
    NumberItemProperty,
    EnumMetaData,
    MultiSelectEnumMetaData,
    EditableMultiSelectEnumMetaData,
    EditableEnumMetaData,
    NumberMetaData
}
