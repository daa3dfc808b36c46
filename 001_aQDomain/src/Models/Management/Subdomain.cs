/*
 * Holds a Subdomain1 text value and an IsDefault flag on a ChannelEntity.
 */
using aQ.Domain.Models.Entity;

namespace aQ.Domain.Models.Management
{
    public class Subdomain : ChannelEntity
    {
        public string Subdomain1 { get; set; }
        public bool IsDefault { get; set; }
    }
}
