/*
 * Joins a module to a tag group by their two ids, with navigations to both.
 */
using aQ.Domain.Models.Management;

namespace aQ.Domain.Models.Tagging
{
    public class ModuleTagGroup
    {
        public int ModuleId { get; set; }
        public int TagGroupId { get; set; }

        public Module Module { get; set; }
        public TagGroup TagGroup { get; set; }
    }
}
