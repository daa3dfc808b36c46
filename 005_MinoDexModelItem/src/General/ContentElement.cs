/*
 * Content element of a given type holding text, an asset or both; it is valid when the text is
 * non-empty or the asset has a valid id.
 */
using System;
using MinoDex.Model.Item.Enums;

namespace MinoDex.Model.Item.General
{
    public class ContentElement
    {
        public string Value { get; set; }

        public Asset Asset { get; set; }

        public ElementType Type { get; set; }

        public bool IsValid()
        {
            return !string.IsNullOrEmpty(Value) || (Asset != null && Asset.HasValidId());
        }
    }
}
