/*
 * Stores one block's double value for one number metadata key, with navigations to the block and
 * the key.
 */
using aQ.Domain.Models.MetaData;

namespace aQ.Domain.Models.Scenario
{
    public class BlockMetaDataKeyNumbers
    {
        public int MetaDataKeyNumberId { get; set; }
        public int BlockId { get; set; }
        public double Value { get; set; }

        public Block Block { get; set; }
        public MetaDataKeyNumbers MetaDataKeyNumber { get; set; }
    }
}
