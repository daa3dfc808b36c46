/*
 * One selectable value of an enum metadata key, tied to its owner by MetaDataKeyEnumId. The owner
 * may be any MetaDataKeyEnum subclass.
 */
using aQ.Domain.Models.Entity;
using aQ.Domain.Models.Scenario;
using aQ.Domain.Models.Tree;

namespace aQ.Domain.Models.MetaData;

public class MetaDataKeyEnumValues : ChannelEntity
{
    public int MetaDataKeyEnumValueId { get; set; }
    public int MetaDataKeyEnumId { get; set; }
    public string Name { get; set; }
    public string AccessCode { get; set; }
    public virtual MetaDataKeyEnum MetaDataKeyEnum { get; set; }
    /// <summary>
    /// These four collections have no initializer and the class has no constructor, so each is null
    /// on a new instance until assigned.
    /// </summary>
    public virtual ICollection<TreeNodeMetaDataKeyEnumValues> TreeNodeMetaDataKeyEnumValues { get; set; }
    public virtual ICollection<TreeNodeVersionMetaDataKeyEnumValues> TreeNodeVersionMetaDataKeyEnumValues { get; set; }
    public virtual ICollection<ComponentMetaDataKeyEnumValues> ComponentMetaDataKeyEnumValues { get; set; }
    public virtual ICollection<EnumMetaDataBlockFilter> EnumMetaDataBlockFilter { get; set; }
}
