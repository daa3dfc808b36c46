/*
 * A named, channel-scoped asset placed in a folder. It records creator and modifier ids, an active
 * flag, a version and an access code. It also refers to its file link, tree nodes and users. The
 * constructor starts the three collections empty, while the single file link is left unset.
 */
using System;
using System.Collections.Generic;
using aQ.Domain.Models.Entity;
using aQ.Domain.Models.Management;

#nullable disable

namespace aQ.Domain.Models.BinaryAssets
{
    public partial class BinaryAssets : ChannelEntity
    {
        public BinaryAssets()
        {
            TreeNodeBinaryAsset = new HashSet<Tree.TreeNodeBinaryAsset>();
            TreeNodeVersionBinaryAsset = new HashSet<Tree.TreeNodeVersionBinaryAsset>();
            User = new HashSet<User>();
        }

        public int BinaryAssetId { get; set; }
        public int BinaryAssetStructureId { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// CreatedBy and ModifiedBy are user ids that pair with the CreatedByUser and
        /// ModifiedByUser references below.
        /// </summary>
        public int CreatedBy { get; set; }
        public DateTimeOffset CreatedOn { get; set; }
        public int ModifiedBy { get; set; }
        public DateTimeOffset ModifiedOn { get; set; }
        public bool Active { get; set; }
        public int Version { get; set; }

        /// <summary>
        /// not null for bookmarks!
        /// </summary>
        public string Source { get; set; }
        public Guid AccessCode { get; set; }


        public BinaryAssetStructures BinaryAssetStructure { get; set; }
        public virtual User CreatedByUser { get; set; }
        public virtual User ModifiedByUser { get; set; }
        /// <summary>
        /// A single link per asset, whereas the file side holds a collection of links.
        /// </summary>
        public BinaryAssetsBinaryAssetFiles BinaryAssetsBinaryAssetFiles { get; set; }
        public ICollection<Tree.TreeNodeBinaryAsset> TreeNodeBinaryAsset { get; set; }
        public ICollection<Tree.TreeNodeVersionBinaryAsset> TreeNodeVersionBinaryAsset { get; set; }
        public ICollection<User> User { get; set; }
    }
}
