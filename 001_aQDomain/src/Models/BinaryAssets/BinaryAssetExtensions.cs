/*
 * Ties a file extension and its MIME type to an asset type and lists the stored files using it;
 * the constructor starts that list empty, so it is not null on a new object.
 */
using System.Collections.Generic;

#nullable disable

namespace aQ.Domain.Models.BinaryAssets
{
    public partial class BinaryAssetExtensions
    {
        public BinaryAssetExtensions()
        {
            BinaryAssetFiles = new HashSet<BinaryAssetFiles>();
        }

        public int BinaryAssetExtensionId { get; set; }
        public int BinaryAssetTypeId { get; set; }
        public string Extension { get; set; }
        public string MimeType { get; set; }

        public BinaryAssetTypes BinaryAssetType { get; set; }
        public ICollection<BinaryAssetFiles> BinaryAssetFiles { get; set; }
    }
}
