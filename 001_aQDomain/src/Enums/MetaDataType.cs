namespace aQ.Domain.Enums;

/// <summary>
/// Defines the type of metadata.
/// </summary>
public enum MetadataType
{
    /// <summary>
    /// Regex validation.
    /// </summary>
    Text = 0,

    /// <summary>
    /// Date and time validation.
    /// </summary>
    DateTime = 1,

    /// <summary>
    /// Predefined values defined by administrator.
    /// </summary>
    Enum = 2,

    /// <summary>
    /// Multiple predefined values.
    /// </summary>
    MultiSelectEnum = 3,

    /// <summary>
    /// Editable predefined values.
    /// </summary>
    EditableEnum = 4,

    /// <summary>
    /// Multiple editable predefined values.
    /// </summary>
    EditableMultiSelectEnum = 5,

    /// <summary>
    /// Number validation.
    /// </summary>
    Number = 6,

    /// <summary>
    /// No type chosen; the default 0 is Text, not Undefined.
    /// </summary>
    Undefined = -1
}

public static class MetadataTypeExtensions
{
    /// <summary>
    /// Indicates whether the metadata has enum values.
    /// </summary>
    /// <param name="metadataType"></param>
    /// <returns></returns>
    public static bool HasEnumValues(this MetadataType metadataType)
    {
        // True for every type that picks from predefined values, single or multiple, editable or
        // not.
        return metadataType
        switch
        {
            MetadataType.Enum => true,
            MetadataType.MultiSelectEnum => true,
            MetadataType.EditableMultiSelectEnum => true,
            MetadataType.EditableEnum => true,
            _ => false
        };
    }

    /// <summary>
    /// Indicates whether the metadata type is a multi-select one.
    /// </summary>
    /// <param name="metadataType"></param>
    /// <returns></returns>
    public static bool IsMultiSelect(this MetadataType metadataType) =>
        metadataType is MetadataType.MultiSelectEnum or MetadataType.EditableMultiSelectEnum;

    /// <summary>
    /// Indicates whether the metadata type is an editable one.
    /// </summary>
    /// <param name="metadataType"></param>
    /// <returns></returns>
    public static bool IsEditable(this MetadataType metadataType) =>
        metadataType is MetadataType.EditableEnum or MetadataType.EditableMultiSelectEnum;
}
