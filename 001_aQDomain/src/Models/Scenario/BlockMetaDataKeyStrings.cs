/*
 * Stores one block's string value for one string metadata key. The value may be null.
 */
using aQ.Domain.Models.MetaData;

namespace aQ.Domain.Models.Scenario
{
    public class BlockMetaDataKeyStrings
    {
        public int MetaDataKeyStringId { get; set; }
        public int BlockId { get; set; }
        public string Value { get; set; }

        public Block Block { get; set; }
        public MetaDataKeyStrings MetaDataKeyString { get; set; }
    }
}
