/*
 * Stores the string value a tree node log entry held for a string metadata key. The value may be
 * null.
 */
using aQ.Domain.Models.MetaData;

namespace aQ.Domain.Models.Tree
{
    public class TreeNodeLogMetaDataKeyString
    {
        public int MetaDataKeyStringId { get; set; }
        public int TreeNodeLogId { get; set; }
        public string Value { get; set; }

        public MetaDataKeyStrings MetaDataKeyString { get; set; }
        public TreeNodeLog TreeNodeLog { get; set; }
    }
}
