/*
 * Names a group type and lists its groups. The Group collection starts as an empty set.
 */
using System.Collections.Generic;

namespace aQ.Domain.Models.Management
{
    public class GroupType
    {
        public GroupType()
        {
            this.Group = new HashSet<Group>();
        }

        public int GroupTypeId { get; set; }
        public string Name { get; set; }

        public ICollection<Group> Group { get; set; }
    }
}
