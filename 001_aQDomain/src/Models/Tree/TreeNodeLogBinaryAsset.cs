/*
 * Joins a tree node log entry to a binary asset by their two ids, with navigations to both.
 */
using aQ.Domain.Models.BinaryAssets;

namespace aQ.Domain.Models.Tree
{
    public class TreeNodeLogBinaryAsset
    {
        public int TreeNodeLogId { get; set; }
        public int BinaryAssetId { get; set; }

        public BinaryAssets.BinaryAssets BinaryAsset { get; set; }
        public TreeNodeLog TreeNodeLog { get; set; }
    }
}
