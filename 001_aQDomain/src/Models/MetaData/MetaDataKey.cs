/*
 * Class family for the metadata keys of a library. An abstract MetaDataKey base carries audit
 * fields and links to tree nodes, versions, block filters and components. It has a numeric
 * subclass and an enum subclass with three further enum kinds. The subclasses add little data; the
 * concrete class itself carries the kind, which GetMetaDataKeyType maps to a MetadataType by class
 * name.
 */
using aQ.Domain.Enums;
using aQ.Domain.Models.Entity;
using aQ.Domain.Models.Management;
using aQ.Domain.Models.Scenario;
using aQ.Domain.Models.Tree;
using System.ComponentModel.DataAnnotations.Schema;

namespace aQ.Domain.Models.MetaData;

public abstract class MetaDataKey : ChannelEntity
{
    /// <summary>
    /// Every subclass constructor calls base(), so each key starts with these four collections
    /// empty; MetaDataKeyEnum and its subclasses also get an empty value set.
    /// </summary>
    public MetaDataKey()
    {
        TreeNodeVersionMetaDataKeys = new HashSet<TreeNodeVersionMetaDataKey>();
        TreeNodeMetaDataKeys = new HashSet<TreeNodeMetaDataKey>();
        BlockFilters = new HashSet<MetaDataBlockFilter>();
        ComponentMetaDataKeys = new HashSet<ComponentMetaDataKey>();
    }

    public int MetadataKeyId { get; set; }
    public int MetaDataKeyLibraryId { get; set; }
    public string Name { get; set; }
    public bool IsDeleted { get; set; }
    public string AccessCode { get; set; }
    public int? CreatedBy { get; set; }
    public int? ModifiedBy { get; set; }
    public DateTimeOffset? ModifiedOn { get; set; }
    public DateTimeOffset? CreatedOn { get; set; }
    public bool DefaultLinkedToItems { get; set; }
    public bool MetadataLimitedAccess { get; set; }
    /// <summary>
    /// Stored value kept apart from GetMetaDataKeyType, which derives the kind from the runtime
    /// class; this class does not sync the two.
    /// </summary>
    public MetadataType MetaDataKeyType { get; set; }
    public virtual MetaDataKeyLibraries MetaDataKeyLibrary { get; set; }
    public virtual ICollection<TreeNodeVersionMetaDataKey> TreeNodeVersionMetaDataKeys { get; set; }
    public virtual ICollection<TreeNodeMetaDataKey> TreeNodeMetaDataKeys { get; set; }
    public virtual ICollection<MetaDataBlockFilter> BlockFilters { get; set; }
    public virtual ICollection<ComponentMetaDataKey> ComponentMetaDataKeys { get; set; }
    public virtual User CreatedByUser { get; set; }
    public virtual User ModifiedByUser { get; set; }

    /// <summary>
    /// Matches the exact simple class name, not inheritance: MetaDataKeyMultiSelectEnum derives
    /// from MetaDataKeyEnum yet yields MultiSelectEnum. Any other runtime type, such as a further
    /// subclass or a renamed class, yields Undefined.
    /// </summary>
    public MetadataType GetMetaDataKeyType()
    {
        return GetType().Name switch
        {
            "MetaDataKeyNumber" => MetadataType.Number,
            "MetaDataKeyEnum" => MetadataType.Enum,
            "MetaDataKeyMultiSelectEnum" => MetadataType.MultiSelectEnum,
            "MetaDataKeyEditableMultiSelectEnum" => MetadataType.EditableMultiSelectEnum,
            "MetaDataKeyEditableEnum" => MetadataType.EditableEnum,
            _ => MetadataType.Undefined,
        };
    }
}

public class MetaDataKeyNumber : MetaDataKey
{
    public double NumberValue { get; set; }

    public MetaDataKeyNumber() : base()
    {
    }
}

public class MetaDataKeyEnum : MetaDataKey
{
    public MetaDataKeyEnum() : base()
    {
        MetaDataKeyEnumValues = new HashSet<MetaDataKeyEnumValues>();
    }

    public virtual ICollection<MetaDataKeyEnumValues> MetaDataKeyEnumValues { get; set; }
}

public class MetaDataKeyMultiSelectEnum : MetaDataKeyEnum
{
    public MetaDataKeyMultiSelectEnum() : base()
    {
    }
}

public class MetaDataKeyEditableMultiSelectEnum : MetaDataKeyEnum
{
    public MetaDataKeyEditableMultiSelectEnum() : base()
    {
    }
}

public class MetaDataKeyEditableEnum : MetaDataKeyEnum
{
    public MetaDataKeyEditableEnum() : base()
    {
    }
}
