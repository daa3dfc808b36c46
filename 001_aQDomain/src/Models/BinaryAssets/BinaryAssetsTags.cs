/*
 * Join entity that links one binary asset to one tag by their ids, with its own BinaryAssetTagId
 * and a navigation reference to each side.
 */
using aQ.Domain.Models.Tagging;

namespace aQ.Domain.Models.BinaryAssets
{
    public class BinaryAssetsTags
    {
        public int BinaryAssetId { get; set; }
        public int TagId { get; set; }
        public int BinaryAssetTagId { get; set; }

        public BinaryAssets BinaryAsset { get; set; }
        public Tag Tag { get; set; }
    }
}
