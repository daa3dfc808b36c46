/*
 * Stores the double value a tree node log entry held for a number metadata key, with navigations
 * to both.
 */
using aQ.Domain.Models.MetaData;

namespace aQ.Domain.Models.Tree
{
    public class TreeNodeLogMetaDataKeyNumber
    {
        public int MetaDataKeyNumberId { get; set; }
        public int TreeNodeLogId { get; set; }
        public double Value { get; set; }

        public MetaDataKeyNumbers MetaDataKeyNumber { get; set; }
        public TreeNodeLog TreeNodeLog { get; set; }
    }
}
