/*
 * Stores the bool value a tree node log entry held for a boolean metadata key, with navigations to
 * both.
 */
using aQ.Domain.Models.MetaData;

namespace aQ.Domain.Models.Tree
{
    public class TreeNodeLogMetaDataKeyBoolean
    {
        public int MetaDataKeyBooleanId { get; set; }
        public int TreeNodeLogId { get; set; }
        public bool Value { get; set; }

        public MetaDataKeyBooleans MetaDataKeyBoolean { get; set; }
        public TreeNodeLog TreeNodeLog { get; set; }
    }
}
