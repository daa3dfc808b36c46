/*
 * A stored physical file with a hash code, byte size, optional pixel dimensions and extension,
 * plus links to the assets and locations that refer to it. The constructor starts both collections
 * empty.
 */
using aQ.Domain.Models.Certification;
using System;
using System.Collections.Generic;

#nullable disable

namespace aQ.Domain.Models.BinaryAssets
{
    public partial class BinaryAssetFiles
    {
        public BinaryAssetFiles()
        {
            BinaryAssetsBinaryAssetFiles = new HashSet<BinaryAssetsBinaryAssetFiles>();
            Location = new HashSet<Location>();
        }

        public int BinaryAssetFileId { get; set; }
        /// <summary>
        /// Location refers to a file by this string through SignatureAssetFileHashCode rather than
        /// by BinaryAssetFileId.
        /// </summary>
        public string HashCode { get; set; }
        public long Size { get; set; }
        /// <summary>
        /// Width and Height are nullable, so a file can be stored without dimensions.
        /// </summary>
        public int? Width { get; set; }
        public int? Height { get; set; }
        public int BinaryAssetExtensionId { get; set; }

        /// <summary>
        /// null for when no conversion is/was needed
        /// </summary>
        public int? Status { get; set; }

        public BinaryAssetExtensions BinaryAssetExtension { get; set; }
        public ICollection<BinaryAssetsBinaryAssetFiles> BinaryAssetsBinaryAssetFiles { get; set; }
        public ICollection<Location> Location { get; set; }

    }
}
