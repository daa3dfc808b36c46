/*
 * Stored theme colours for one theme and one view mode: accent and header colours each with an
 * inverse, an accent shade with its inverse, the header border's presence and colour, and the
 * header logo type, with a navigation to the owning Theme.
 */
using aQ.Domain.Enums;
using aQ.Domain.Models.Entity;

namespace aQ.Domain.Models.Theming
{
    public class ThemeVariables : ChannelEntity
    {
        public int ThemeVariablesId { get; set; }

        public int ThemeId { get; set; }

        public ViewMode ViewMode { get; set; }

        public string AccentColor { get; set; }

        public string AccentColorInverse { get; set; }

        public string AccentColorShade { get; set; }

        public string AccentColorShadeInverse { get; set; }

        public string HeaderColor { get; set; }

        public string HeaderColorInverse { get; set; }

        public bool HasHeaderBorder { get; set; }

        public string HeaderBorderColor { get; set; }

        public LogoType HeaderLogoType { get; set; }

        public virtual Theme Theme { get; set; }
    }
}
