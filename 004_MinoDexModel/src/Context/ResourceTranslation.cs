/*
 * Gives resource translations value equality on language and text, with a matching hash, so
 * comparisons and set operations treat equal pairs as one.
 */
using System;

namespace MinoDex.Model.Context
{
    public class ResourceTranslation : IEquatable<ResourceTranslation>
    {
        public Common.Enums.Language Language { get; set; }
        public string Value { get; set; }

        /// <summary>
        /// Returns false for null; Value is compared with ordinal string equality.
        /// </summary>
        public bool Equals(ResourceTranslation other)
        {
            return other != null && (this.Language == other.Language &&
                                     this.Value == other.Value);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as ResourceTranslation);
        }
        
        // Necessary so that .Distinct works
        public override int GetHashCode()
        {
            return (Language, Value).GetHashCode();
        }
    }
}
