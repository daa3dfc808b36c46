using Newtonsoft.Json;
using System.Text.RegularExpressions;
using MinoDex.Model.Item.Enums;

namespace MinoDex.Model.Item.ItemParts
{
    /// <summary>
    /// An input mask for a text gap, turned into an anchored regex when matching.
    /// </summary>
    public class Mask
    {
                        /// <summary>
        /// THe mask to apply to this text gap
        /// </summary>
        public string Value { get; set; }
        public MaskType Type { get; set; }
        public string Wildcards { get; set; }

        /// <summary>
        /// Checks whether a value matches with the current mask
        /// Will return false if value does not match with the pattern.
        /// </summary>
        /// <returns></returns>
        public bool Matches(string value)
        {
            // The regex is built again on every call, and Value must not be null.
            Regex regex = ToRegex();
            return regex.IsMatch(value);
        }

        /// <summary>
        /// Creates a regular expression based on the mask
        /// </summary>
        private Regex ToRegex()
        {
            // D, M, Y, H, m and s become a digit class and @ becomes a word class. Backslashes are
            // doubled first, so one backslash before a letter counts as 4 here, which keeps the
            // letter literal.
            string pattern = new Regex("(\\\\+)?([DMYHms@])")
                .Replace(Value.Replace("\\", "\\\\"), m =>
                {
                    string s = "";
                    string slashes = m.Groups[1].Success ? m.Groups[1].Value : null;
                    string character = m.Groups[2].Value;

                    if (slashes != null)
                    {
                        // Each pair of original backslashes (8 after doubling) becomes one escaped
                        // backslash in the pattern.
                        for (int i = 2; i < slashes.Length; i += 4)
                        {
                            s += "\\\\";
                        }
                    }

                    // A count of backslashes that is not a multiple of 4 means the letter was
                    // escaped, so it stays literal.
                    return s + ((slashes != null && slashes.Length % 4 != 0) ? character : ("[\\" + (character == "@" ? "w" : "d") + "]"));
                });

            // This must run before the replacements below, which turn # and * into character
            // classes.
            pattern = AddNegative(pattern);

            // This order matters: * becomes #+ before # becomes [\d_], so * allows one or more
            // digits or underscores.
            pattern = pattern
                .Replace("+", "\\+")
                .Replace("*", "#+")
                .Replace("#", "[\\d_]")
                .Replace(".", "\\.")
                .Replace("$", "\\$");

            // The anchors make the whole value match the mask, not just part of it.
            return new Regex("^" + pattern + "$");
        }

        /// <summary>
        /// Alters a pattern such that it allows negative numbers
        /// </summary>
        private string AddNegative(string value)
        {
            string result = "";
            // Tracks a run of # or * so that one whole number gets a single optional minus sign.
            bool repeat = false;
            foreach (char c in value)
            {
                if (c == '#' || c == '*')
                {
                    if (!repeat)
                    {
                        // "-?" goes only before the first # or * of a run, e.g. "##.##" becomes
                        // "-?##.##".
                        result += "-?";
                    }
                    repeat = true;
                }
                else if (c != ',' && c != '.')
                {
                    repeat = false;
                }
                result += c;
            }
            return result;
        }
    }
}
