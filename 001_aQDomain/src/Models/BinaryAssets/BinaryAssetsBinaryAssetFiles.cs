/*
 * Join record linking one asset to one stored file by their two ids, with references to both
 * sides.
 */
#nullable disable

namespace aQ.Domain.Models.BinaryAssets
{
    public partial class BinaryAssetsBinaryAssetFiles
    {
        public int BinaryAssetId { get; set; }
        public int BinaryAssetFileId { get; set; }

        public BinaryAssets BinaryAsset { get; set; }
        public BinaryAssetFiles BinaryAssetFile { get; set; }
    }
}
