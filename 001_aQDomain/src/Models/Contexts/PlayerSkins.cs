/*
 * Describes one player skin by its Url, name and description, with audit ids and times, their user
 * references, per-channel security entries and the tree contexts that use it.
 */
using aQ.Domain.Models.Management;
using aQ.Domain.Models.Security;
using aQ.Domain.Models.Tree;
using System;
using System.Collections.Generic;

namespace aQ.Domain.Models.Contexts
{
    public class PlayerSkins
    {
        /// <summary>
        /// Both collections start as empty HashSet instances so a new skin can take security
        /// entries or tree links without a null check.
        /// </summary>
        public PlayerSkins()
        {
            ChannelPlayerSkinSecurity = new HashSet<ChannelPlayerSkinSecurity>();
            TreeContext = new HashSet<TreeContext>();
        }

        public int PlayerSkinId { get; set; }
        public string Url { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public int ModifiedBy { get; set; }
        public DateTime ModifiedOn { get; set; }

        public User CreatedByNavigation { get; set; }
        public User ModifiedByNavigation { get; set; }
        public ICollection<ChannelPlayerSkinSecurity> ChannelPlayerSkinSecurity { get; set; }
        public ICollection<TreeContext> TreeContext { get; set; }
    }
}
