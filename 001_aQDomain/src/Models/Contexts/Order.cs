/*
 * Names an order by id and lists the player contexts linked to it, starting with an empty set.
 */
using System.Collections.Generic;

namespace aQ.Domain.Models.Contexts
{
    public class Order
    {
        public Order()
        {
            this.PlayerContexts = new HashSet<PlayerContexts>();
        }

        public int OrderId { get; set; }
        public string Name { get; set; }

        public ICollection<PlayerContexts> PlayerContexts { get; set; }
    }
}
