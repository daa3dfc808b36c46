using aQ.Domain.Models.Contexts;
using aQ.Domain.Models.Entity;

namespace aQ.Domain.Models.Security
{

    /// <summary>
    /// Permits channels to have item sets for player skins, rather than all channels,
    /// without having to grant specific rights to the entirety of the channel's pieces
    /// </summary>
    public class ChannelPlayerSkinSecurity : ChannelEntity
    {

        /// <summary>
        /// Player skin this channel-scoped entry grants access to.
        /// </summary>
        public int PlayerSkinId { get; set; }


        public PlayerSkins PlayerSkin { get; set; }

    }
}
