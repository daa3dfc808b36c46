/*
 * Links a ChannelEntity to a role by RoleId and a Role navigation.
 */
using aQ.Domain.Models.Entity;

namespace aQ.Domain.Models.Rights
{
    public class ChannelRole : ChannelEntity
    {
        public int RoleId { get; set; }

        public Role Role { get; set; }
    }
}
