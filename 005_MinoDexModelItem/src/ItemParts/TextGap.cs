/*
 * A typed-text gap with a fixed character count, a mask, and flags for ignoring case, punctuation,
 * diacritics and whitespace.
 */
using MinoDex.Model.Item.Behaviors;
using MinoDex.Model.Item.Validation;
using MinoDex.Model.Item.Utilities;
using MinoDex.Model.Item.Enums;

namespace MinoDex.Model.Item.ItemParts
{
    public class TextGap : Gap
    {
        public uint FixedCharacterCount { get; set; }
        public bool IgnoreCase { get; set; }
        public bool IgnorePunctuation { get; set; }
        public bool IgnoreDiacritics { get; set; }
        public bool IgnoreWhitespace { get; set; }
        /// <summary>
        /// GapInteraction.ValueEquals strips this mask's placeholder from answers before comparing
        /// them.
        /// </summary>
        public Mask Mask { get; set; }
    }
}
