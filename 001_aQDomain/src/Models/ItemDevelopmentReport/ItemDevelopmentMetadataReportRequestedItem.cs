/*
 * A requested item for a metadata report that points to exactly one required enum value of a
 * metadata key.
 */
using aQ.Domain.Models.MetaData;

namespace aQ.Domain.Models.ItemDevelopmentReport;

public class ItemDevelopmentMetadataReportRequestedItem : ItemDevelopmentReportRequestedItem
{
    public int MetaDataKeyEnumValueId { get; set; }

    public virtual MetaDataKeyEnumValues MetaDataKeyEnumValues { get; set; }
}
