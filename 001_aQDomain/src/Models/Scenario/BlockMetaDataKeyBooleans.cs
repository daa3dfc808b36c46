/*
 * Stores one block's bool value for one boolean metadata key, with navigations to the block and
 * the key.
 */
using aQ.Domain.Models.MetaData;

namespace aQ.Domain.Models.Scenario
{
    public class BlockMetaDataKeyBooleans
    {
        public int MetaDataKeyBooleanId { get; set; }
        public int BlockId { get; set; }
        public bool Value { get; set; }

        public Block Block { get; set; }
        public MetaDataKeyBooleans MetaDataKeyBoolean { get; set; }
    }
}
