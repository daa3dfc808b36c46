/*
 * Holds one named node of a context library's structure tree, with nested-set bounds, audit
 * stamps, a deleted flag, and the player contexts and review player contexts grouped under it.
 */
using aQ.Domain.Models.Entity;
using System;
using System.Collections.Generic;

namespace aQ.Domain.Models.Contexts
{
    /// <summary>
    /// Based on the nested sets principle, the PlayerContextStructure groups PlayerContexts
    /// butcan itself have children PlayerContextStructures
    /// </summary>
    public class ContextStructures : ChannelEntity
    {
        /// <summary>
        /// Both collections start as empty sets, so a new instance can take Add calls without null
        /// checks.
        /// </summary>
        public ContextStructures()
        {
            this.PlayerContexts = new HashSet<PlayerContexts>();
            this.ReviewPlayerContexts = new HashSet<ReviewPlayerContexts>();
        }

        public int ContextStructureId { get; set; }
        public int ContextLibraryId { get; set; }
        /// <summary>
        /// Under nested sets, a child's bounds lie strictly inside its parent's. For example, a
        /// parent spanning 1 to 6 encloses children spanning 2 to 3 and 4 to 5.
        /// </summary>
        public int LeftValue { get; set; }
        public int RightValue { get; set; }
        public string Name { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public int ModifiedBy { get; set; }
        public DateTime ModifiedOn { get; set; }
        public bool IsDeleted { get; set; }

        public ContextLibraries ContextLibrary { get; set; }
        public Management.User CreatedByNavigation { get; set; }
        public Management.User ModifiedByNavigation { get; set; }
        public ICollection<PlayerContexts> PlayerContexts { get; set; }
        public ICollection<ReviewPlayerContexts> ReviewPlayerContexts { get; set; }
    }
}
