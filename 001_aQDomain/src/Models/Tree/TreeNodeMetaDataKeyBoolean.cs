/*
 * Stores one tree node's bool value for a boolean metadata key, with navigations to the key and
 * the node.
 */
using aQ.Domain.Models.MetaData;

namespace aQ.Domain.Models.Tree
{
    public class TreeNodeMetaDataKeyBoolean
    {
        public int MetaDataKeyBooleanId { get; set; }
        public int TreeNodeId { get; set; }
        public bool Value { get; set; }

        public MetaDataKeyBooleans MetaDataKeyBoolean { get; set; }
        public TreeNode TreeNode { get; set; }
    }
}
