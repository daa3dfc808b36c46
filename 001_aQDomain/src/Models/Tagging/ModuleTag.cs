/*
 * Joins a module to a tag by their two ids, with navigations to both.
 */
using aQ.Domain.Models.Management;

namespace aQ.Domain.Models.Tagging
{
    public class ModuleTag
    {
        public int ModuleId { get; set; }
        public int TagId { get; set; }

        public Module Module { get; set; }
        public Tag Tag { get; set; }
    }
}
