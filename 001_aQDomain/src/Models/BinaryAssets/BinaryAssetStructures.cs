/*
 * A folder node inside an asset library. It holds assets and child folders and records its creator
 * and last modifier. It stores both a parent id and a left/right value pair. The constructor
 * starts the asset and child-folder collections empty.
 */
using System.Text.Json.Serialization;
using System;
using System.Collections.Generic;
using aQ.Domain.Models.Entity;
using aQ.Domain.Models.Management;

namespace aQ.Domain.Models.BinaryAssets
{
    public partial class BinaryAssetStructures : ChannelEntity
    {
        public BinaryAssetStructures()
        {
            BinaryAssets = new HashSet<BinaryAssets>();
            InverseParentBinaryAssetStructure = new HashSet<BinaryAssetStructures>();
        }

        public int BinaryAssetStructureId { get; set; }
        public int BinaryAssetLibraryId { get; set; }
        /// <summary>
        /// LeftValue and RightValue are stored next to ParentBinaryAssetStructureId; nothing in
        /// this class keeps the two descriptions of position consistent with each other.
        /// </summary>
        public int LeftValue { get; set; }
        public int RightValue { get; set; }
        public string Name { get; set; }
        public int CreatedBy { get; set; }
        public DateTimeOffset CreatedOn { get; set; }
        public int ModifiedBy { get; set; }
        public DateTimeOffset ModifiedOn { get; set; }
        public int Version { get; set; }
        /// <summary>
        /// Nullable, so a folder can have no parent.
        /// </summary>
        public int? ParentBinaryAssetStructureId { get; set; }

        public BinaryAssetLibraries BinaryAssetLibrary { get; set; }
        public BinaryAssetStructures ParentBinaryAssetStructure { get; set; }
        public ICollection<BinaryAssets> BinaryAssets { get; set; }
        /// <summary>
        /// The folders whose ParentBinaryAssetStructure is this one.
        /// </summary>
        public ICollection<BinaryAssetStructures> InverseParentBinaryAssetStructure { get; set; }
        public virtual User CreatedByUser { get; set; }
        public virtual User ModifiedByUser { get; set; }
    }
}
