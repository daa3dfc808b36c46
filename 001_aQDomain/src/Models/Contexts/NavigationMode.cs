/*
 * Names a navigation mode by id and lists the player contexts that use it, starting with an empty
 * set.
 */
using System.Collections.Generic;

namespace aQ.Domain.Models.Contexts
{
    public class NavigationMode
    {
        public NavigationMode()
        {
            this.PlayerContexts = new HashSet<PlayerContexts>();
        }

        public int NavigationModeId { get; set; }
        public string Name { get; set; }

        public ICollection<PlayerContexts> PlayerContexts { get; set; }
    }
}
