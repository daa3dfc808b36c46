using aQ.Domain.Models.Entity;
using System.Collections.Generic;

namespace aQ.Domain.Models.Contexts
{
    /// <summary>
    /// A player context library is similar to a metadata key library: You can just add some playercontexts to a block and it is possible to color or add additional info to an item.
    /// We made it so there is a library so you could make a solid design of colors: example there's a tree library and a set of player context and now for an audit only the 5 basic ones need to be used
    /// while a group owner can also use the additional ones is his library containing additional permissions.
    /// </summary>
    public class ContextLibraries : ChannelEntity
    {
        public ContextLibraries()
        {
            this.ContextStructures = new HashSet<ContextStructures>();
        }

        /// <summary>
        /// IsSystem marks a library as a system library rather than one defined by a channel.
        /// </summary>
        public int ContextLibraryId { get; set; }
        public bool IsSystem { get; set; }

        public ICollection<ContextStructures> ContextStructures { get; set; }
    }
}
