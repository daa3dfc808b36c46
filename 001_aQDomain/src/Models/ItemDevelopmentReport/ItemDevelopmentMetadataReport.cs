/*
 * A metadata report extends the report base with one optional metadata key, which is nullable
 * through MetadataKeyId.
 */
using aQ.Domain.Models.MetaData;

namespace aQ.Domain.Models.ItemDevelopmentReport;

public class ItemDevelopmentMetadataReport : ItemDevelopmentReport
{
    public int? MetadataKeyId { get; set; }

    public virtual MetaDataKey MetaDataKey { get; set; }
}
