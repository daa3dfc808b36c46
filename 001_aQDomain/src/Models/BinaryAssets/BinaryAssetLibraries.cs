/*
 * A channel-scoped container of asset folders, carrying per-group and per-user security entries,
 * with flags marking system and recycle-bin libraries. The constructor starts all three
 * collections empty.
 */
using System;
using System.Collections.Generic;
using aQ.Domain.Models.Entity;
using aQ.Domain.Models.Security;

namespace aQ.Domain.Models.BinaryAssets
{
    public partial class BinaryAssetLibraries : ChannelEntity
    {
        public BinaryAssetLibraries()
        {
            BinaryAssetStructures = new HashSet<BinaryAssetStructures>();
            GroupBinaryAssetLibrarySecurity = new HashSet<GroupBinaryAssetLibrarySecurity>();
            UserBinaryAssetLibrarySecurity = new HashSet<UserBinaryAssetLibrarySecurity>();
        }

        public int BinaryAssetLibraryId { get; set; }
        public bool IsSystem { get; set; }
        public bool IsRecycleBin { get; set; }
        /// <summary>
        /// A plain integer; nothing in this class increments it.
        /// </summary>
        public int Version { get; set; }

        public ICollection<BinaryAssetStructures> BinaryAssetStructures { get; set; }

        public ICollection<GroupBinaryAssetLibrarySecurity> GroupBinaryAssetLibrarySecurity { get; set; }

        public ICollection<UserBinaryAssetLibrarySecurity> UserBinaryAssetLibrarySecurity { get; set; }
    }
}
