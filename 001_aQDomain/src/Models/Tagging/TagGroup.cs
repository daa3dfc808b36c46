/*
 * Names a group of tags on a ChannelEntity and holds its join rows to modules and to tags.
 */
using aQ.Domain.Models.Entity;
using System.Collections.Generic;

namespace aQ.Domain.Models.Tagging
{
    public class TagGroup : ChannelEntity
    {
        /// <summary>
        /// Both join collections start as empty sets, so links can be added right after
        /// construction.
        /// </summary>
        public TagGroup()
        {
            this.ModuleTagGroup = new HashSet<ModuleTagGroup>();
            this.TagTagGroup = new HashSet<TagTagGroup>();
        }

        public int TagGroupId { get; set; }
        public string Name { get; set; }

        public ICollection<ModuleTagGroup> ModuleTagGroup { get; set; }
        public ICollection<TagTagGroup> TagTagGroup { get; set; }
    }
}
