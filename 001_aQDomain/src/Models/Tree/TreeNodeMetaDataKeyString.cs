/*
 * Stores one tree node's string value for a string metadata key. The value may be null.
 */
using aQ.Domain.Models.MetaData;

namespace aQ.Domain.Models.Tree
{
    public class TreeNodeMetaDataKeyString
    {
        public int MetaDataKeyStringId { get; set; }
        public int TreeNodeId { get; set; }
        public string Value { get; set; }

        public MetaDataKeyStrings MetaDataKeyString { get; set; }
        public TreeNode TreeNode { get; set; }
    }
}
