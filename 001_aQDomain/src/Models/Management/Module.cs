/*
 * Names a module and links it to tags and tag groups through two join collections.
 */
using aQ.Domain.Models.Tagging;
using System.Collections.Generic;

namespace aQ.Domain.Models.Management
{
    public class Module
    {

        /// <summary>
        /// Both join collections start empty, so tags can be added right after construction.
        /// </summary>
        public Module()
        {
            ModuleTag = new HashSet<ModuleTag>();
            ModuleTagGroup = new HashSet<ModuleTagGroup>();
        }

        public int ModuleId { get; set; }
        public string Name { get; set; }

        public ICollection<ModuleTag> ModuleTag { get; set; }
        public ICollection<ModuleTagGroup> ModuleTagGroup { get; set; }
    }
}
