/*
 * Supplies built-in CSS custom-property values for the UI theme, per reseller and view mode. A
 * private static table maps each of two Reseller values, None and one other, to a list of ThemeVar
 * entries, each holding a property name and one value for each of the normal, dark and
 * high-contrast modes. Get flattens one reseller's list into a name-to-value dictionary for a
 * chosen mode, while the two Has methods probe single entries of the same table to answer yes/no
 * questions about the header border and the portal header. All state is static and only read after
 * type initialization, so calls can come in any order.
 */
using aQ.Domain.Enums;
using System.Collections.Generic;
using System.Linq;

namespace aQ.Domain.Models.Theming
{
    /// <summary>
    /// Has no instance members; callers use the three static methods.
    /// </summary>
    public class ThemeDefaults
    {
        /// <summary>
        /// One theme variable: a CSS custom-property name with one value for each view mode; it is
        /// nested and private, so only the strings returned by the public methods leave this class.
        /// </summary>
        private class ThemeVar
        {
            /// <summary>
            /// Custom-property name including the leading double dash; it becomes the key in Get's
            /// result and is the lookup key for the two Has methods.
            /// </summary>
            public string Key { get; set; }
            /// <summary>
            /// The values are set through object initializers in the table; every entry there sets
            /// all three, so none of them is null.
            /// </summary>
            public string Normal { get; set; }
            public string Dark { get; set; }
            public string HighContrast { get; set; }

            /// <summary>
            /// Takes only the name; the per-mode values come from the initializer that follows each
            /// new call.
            /// </summary>
            public ThemeVar(string key) => Key = key;

            /// <summary>
            /// Picks the value for a mode: Dark and HighContrast map to their own fields, and any
            /// other ViewMode value, the normal mode included, falls through to Normal. Example:
            /// the background entry gives #282C2E for Dark and #FFFFFF for the normal mode.
            /// </summary>
            public string Get(ViewMode mode) => mode switch
            {
                ViewMode.Dark => Dark,
                ViewMode.HighContrast => HighContrast,
                _ => Normal,
            };
        }

        /// <summary>
        /// Default table: Reseller.None and the other reseller each get 36 entries with the same
        /// keys in the same order. The other reseller differs in its accent, header and several
        /// info, error and background values, and it sets the header border style to none in the
        /// normal mode and the portal header display to none in every mode. Any Reseller value that
        /// is not a key here makes the public methods throw KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<Reseller, List<ThemeVar>> _defaults = new()
        {
            [Reseller.None] = new List<ThemeVar>
            {
                new("--var-color-background") { Normal = "#FFFFFF", Dark = "#282C2E", HighContrast = "#000000" },
                new("--var-color-panel") { Normal = "#F2F3F3", Dark = "#35393B", HighContrast = "#000000" },
                new("--var-color-tree-active") { Normal = "#FFFFFF", Dark = "#282C2E", HighContrast = "#1AEBFF" },
                new("--var-color-tree-active-text") { Normal = "#282C2E", Dark = "#EEEEEF", HighContrast = "#000000" },
                new("--var-color-tree-hover") { Normal = "#EEEEEF", Dark = "#3d3f41", HighContrast = "#000000" },
                new("--var-color-tree-hover-text") { Normal = "#282C2E", Dark = "#EEEEEF", HighContrast = "#FFFFFF" },
                new("--var-color-tree-component-progress-background") { Normal = "#EEEEEF", Dark = "#3d3f41", HighContrast = "#000000" },
                new("--var-color-border") { Normal = "#D4D5D5", Dark = "#535658", HighContrast = "#FFFFFF" },
                new("--var-color-accent") { Normal = "#A6CF39", Dark = "#A6CF39", HighContrast = "#FFFF01" },
                new("--var-color-accent-dark") { Normal = "#97bf2e", Dark = "#97bf2e", HighContrast = "#1AEBFF" },
                new("--var-color-accent-shade") { Normal = "#DBECB0", Dark = "#5A6D32", HighContrast = "#1AEBFF" },
                new("--var-color-text") { Normal = "#282C2E", Dark = "#EEEEEF", HighContrast = "#FFFFFF" },
                new("--var-color-text-secondary") { Normal = "#535658", Dark = "#D4D5D5", HighContrast = "#FFFFFF" },
                new("--var-color-accent-text") { Normal = "#FFFFFF", Dark = "#FFFFFF", HighContrast = "#000000" },
                new("--var-color-accent-shade-text") { Normal = "#282C2E", Dark = "#FFFFFF", HighContrast = "#000000" },
                new("--var-color-info") { Normal = "#334580", Dark = "#99A2BF", HighContrast = "#63C7FF" },
                new("--var-color-warning") { Normal = "#AD5A00", Dark = "#FD9D35", HighContrast = "#FFB800" },
                new("--var-color-error") { Normal = "#C20210", Dark = "#FF6671", HighContrast = "#FF6671" },
                new("--var-color-success") { Normal = "#4B842A", Dark = "#77BE48", HighContrast = "#8EF44A" },
                new("--var-color-disabled") { Normal = "#D4D5D5", Dark = "#535658", HighContrast = "#535658" },
                new("--var-color-header") { Normal = "#A6CF39", Dark = "#35393B", HighContrast = "#000000" },
                new("--var-color-header-border") { Normal = "#809F2E", Dark = "#809F2E", HighContrast = "#FFFFFF" },
                new("--var-color-header-text") { Normal = "#FFFFFF", Dark = "#FFFFFF", HighContrast = "#FFFFFF" },
                new("--var-header-border-style") { Normal = "solid", Dark = "solid", HighContrast = "solid" },
                new("--var-header-border-width") { Normal = "4px", Dark = "4px", HighContrast = "4px" },
                new("--var-portal-header-display") { Normal = "block", Dark = "block", HighContrast = "block" },
                new("--var-color-info-border") { Normal = "transparent", Dark = "transparent", HighContrast = "#63C7FF" },
                new("--var-color-warning-border") { Normal = "transparent", Dark = "transparent", HighContrast = "#FFB800" },
                new("--var-color-error-border") { Normal = "transparent", Dark = "transparent", HighContrast = "#FF6671" },
                new("--var-color-success-border") { Normal = "transparent", Dark = "transparent", HighContrast = "#8EF44A" },
                new("--var-color-info-background") { Normal = "#F2F3F7", Dark = "#3F434B", HighContrast = "#000000" },
                new("--var-color-warning-background") { Normal = "#FFE6CC", Dark = "#53422F", HighContrast = "#000000" },
                new("--var-color-error-background") { Normal = "#FFD6CC", Dark = "#53373B", HighContrast = "#000000" },
                new("--var-color-success-background") { Normal = "#DBE6D4", Dark = "#384933", HighContrast = "#000000" },
                new("--var-color-description") { Normal = "#7E8082", Dark = "#D4D5D5", HighContrast = "#D4D5D5" },
                new("--var-color-placeholder") { Normal = "#A9ABAB", Dark = "#666666", HighContrast = "#FFFFFF" }
            },
            [Reseller.Signpost] = new List<ThemeVar>
            {
                new("--var-color-background") { Normal = "#FFFFFF", Dark = "#282C2E", HighContrast = "#000000" },
                new("--var-color-panel") { Normal = "#F2F3F3", Dark = "#35393B", HighContrast = "#000000" },
                new("--var-color-tree-active") { Normal = "#FFFFFF", Dark = "#282C2E", HighContrast = "#1AEBFF" },
                new("--var-color-tree-active-text") { Normal = "#282C2E", Dark = "#EEEEEF", HighContrast = "#000000" },
                new("--var-color-tree-hover") { Normal = "#EEEEEF", Dark = "#3d3f41", HighContrast = "#000000" },
                new("--var-color-tree-hover-text") { Normal = "#282C2E", Dark = "#EEEEEF", HighContrast = "#FFFFFF" },
                new("--var-color-tree-component-progress-background") { Normal = "#EEEEEF", Dark = "#3d3f41", HighContrast = "#000000" },
                new("--var-color-border") { Normal = "#D4D5D5", Dark = "#535658", HighContrast = "#FFFFFF" },
                new("--var-color-accent") { Normal = "#B50C6F", Dark = "#84c663", HighContrast = "#FFFF01" },
                new("--var-color-accent-dark") { Normal = "#a20a63", Dark = "#72be4d", HighContrast = "#1AEBFF" },
                new("--var-color-accent-shade") { Normal = "#B50C6F", Dark = "#4b822f", HighContrast = "#FFFF01" },
                new("--var-color-text") { Normal = "#282C2E", Dark = "#EEEEEF", HighContrast = "#FFFFFF" },
                new("--var-color-text-secondary") { Normal = "#535658", Dark = "#D4D5D5", HighContrast = "#FFFFFF" },
                new("--var-color-accent-text") { Normal = "#FFFFFF", Dark = "#FFFFFF", HighContrast = "#000000" },
                new("--var-color-accent-shade-text") { Normal = "#282C2E", Dark = "#FFFFFF", HighContrast = "#000000" },
                new("--var-color-info") { Normal = "#6674A0", Dark = "#99A2BF", HighContrast = "#63C7FF" },
                new("--var-color-warning") { Normal = "#AD5A00", Dark = "#FD9D35", HighContrast = "#FFB800" },
                new("--var-color-error") { Normal = "#FF3341", Dark = "#FF6671", HighContrast = "#FF6671" },
                new("--var-color-success") { Normal = "#4B842A", Dark = "#77BE48", HighContrast = "#8EF44A" },
                new("--var-color-disabled") { Normal = "#D4D5D5", Dark = "#535658", HighContrast = "#535658" },
                new("--var-color-header") { Normal = "#080808", Dark = "#35393B", HighContrast = "#000000" },
                new("--var-color-header-border") { Normal = "#809F2E", Dark = "#809F2E", HighContrast = "#FFFFFF" },
                new("--var-color-header-text") { Normal = "#FFFFFF", Dark = "#FFFFFF", HighContrast = "#FFFFFF" },
                new("--var-header-border-style") { Normal = "none", Dark = "solid", HighContrast = "solid" },
                new("--var-header-border-width") { Normal = "4px", Dark = "4px", HighContrast = "4px" },
                new("--var-portal-header-display") { Normal = "none", Dark = "none", HighContrast = "none" },
                new("--var-color-info-border") { Normal = "transparent", Dark = "transparent", HighContrast = "#63C7FF" },
                new("--var-color-warning-border") { Normal = "transparent", Dark = "transparent", HighContrast = "#FFB800" },
                new("--var-color-error-border") { Normal = "transparent", Dark = "transparent", HighContrast = "#FF6671" },
                new("--var-color-success-border") { Normal = "transparent", Dark = "transparent", HighContrast = "#8EF44A" },
                new("--var-color-info-background") { Normal = "#E0E3EC", Dark = "#3F434B", HighContrast = "#000000" },
                new("--var-color-warning-background") { Normal = "#EFDECC", Dark = "#53422F", HighContrast = "#000000" },
                new("--var-color-error-background") { Normal = "#FFD6D9", Dark = "#53373B", HighContrast = "#000000" },
                new("--var-color-success-background") { Normal = "#DBE6D4", Dark = "#384933", HighContrast = "#000000" },
                new("--var-color-description") { Normal = "#7E8082", Dark = "#D4D5D5", HighContrast = "#D4D5D5" },
                new("--var-color-placeholder") { Normal = "#A9ABAB", Dark = "#666666", HighContrast = "#FFFFFF" }
            }
        };

        /// <summary>
        /// Builds a new dictionary on each call that maps every key of the reseller's list to its
        /// value for viewMode, so callers can change the result without touching the table.
        /// ToDictionary throws on a repeated key, and every list here has unique keys. Example:
        /// Get(ViewMode.Dark, Reseller.None) holds 36 entries and maps --var-color-header to
        /// #35393B.
        /// </summary>
        public static Dictionary<string, string> Get(ViewMode viewMode, Reseller reseller) => _defaults[reseller].ToDictionary(x => x.Key, x => x.Get(viewMode));

        /// <summary>
        /// True when the reseller's header-border-style entry reads exactly solid for the given
        /// mode; the == comparison is ordinal and case-sensitive. Reseller.None gives true in all
        /// three modes; the other reseller gives false in the normal mode (and for any unmatched
        /// mode) and true for Dark and HighContrast.
        /// </summary>
        public static bool HasDefaultHeaderBorder(ViewMode viewMode, Reseller reseller) => _defaults[reseller].Any(x => x.Key == "--var-header-border-style" && x.Get(viewMode) == "solid");

        /// <summary>
        /// Checks only the normal-mode value of portal-header-display, so no view mode plays a
        /// part: Reseller.None reads block and returns true, and the other reseller reads none and
        /// returns false.
        /// </summary>
        public static bool HasDefaultPortalImage(Reseller reseller) => _defaults[reseller].Any(x => x.Key == "--var-portal-header-display" && x.Get(ViewMode.Normal) == "block");
    }
}
