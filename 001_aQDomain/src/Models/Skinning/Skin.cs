/*
 * Colour settings of a skin: accent, light accent and header colours, each with a matching text
 * colour, and the view mode they belong to.
 */
using aQ.Domain.Enums;
using aQ.Domain.Models.Entity;

namespace aQ.Domain.Models.Skinning
{
    public class Skin: ChannelEntity
    {
        public int SkinId { get; set; }

        public string AccentColor { get; set; }
        
        public string AccentLightColor { get; set; }

        public string AccentTextColor { get; set; }

        public string AccentLightTextColor { get; set; }
        
        public string HeaderColor { get; set; }

        public string HeaderTextColor { get; set; }

        public ViewMode ViewMode { get; set; }

    }
}
