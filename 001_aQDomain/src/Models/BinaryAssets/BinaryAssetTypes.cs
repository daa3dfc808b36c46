/*
 * A named asset category listing the file extensions that belong to it; the constructor starts
 * that list empty.
 */
using System.Collections.Generic;

#nullable disable

namespace aQ.Domain.Models.BinaryAssets
{
    public partial class BinaryAssetTypes
    {
        public BinaryAssetTypes()
        {
            BinaryAssetExtensions = new HashSet<BinaryAssetExtensions>();
        }

        public int BinaryAssetTypeId { get; set; }
        public string Name { get; set; }

        public ICollection<BinaryAssetExtensions> BinaryAssetExtensions { get; set; }
    }
}
