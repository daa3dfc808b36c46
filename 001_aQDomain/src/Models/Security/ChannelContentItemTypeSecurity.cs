using aQ.Domain.Models.Entity;
using aQ.Domain.Models.Management;

namespace aQ.Domain.Models.Security
{

    /// <summary>
    /// Permits users to have item sets for certain channels, rather than for all channels, 
    /// without having to grant specific rights to the entirety of the channel's pieces
    /// </summary>
    public class ChannelContentItemTypeSecurity : ChannelEntity
    {

        /// <summary>
        /// Content item type this channel-scoped entry grants access to.
        /// </summary>
        public int ContentItemTypeId { get; set; }


        public ContentItemType ContentItemType { get; set; }

    }
}
