/*
 * Records which enum value a block picks for an enum metadata key. The value is the id of a
 * MetaDataKeyEnumValues row, not a literal.
 */
using aQ.Domain.Models.MetaData;

namespace aQ.Domain.Models.Scenario
{
    public class BlockMetaDataKeyEnums
    {
        public int MetaDataKeyEnumId { get; set; }
        public int BlockId { get; set; }
        public int MetaDataKeyEnumValueId { get; set; }

        public Block Block { get; set; }
        public MetaDataKeyEnums MetaDataKeyEnum { get; set; }
        public MetaDataKeyEnumValues MetaDataKeyEnumValue { get; set; }
    }
}
