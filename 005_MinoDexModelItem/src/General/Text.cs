/*
 * Inline text fragment carrying its string and an integer index.
 */
using System;
using MinoDex.Model.Item.Behaviors;

namespace MinoDex.Model.Item.General
{
    public class Text : IInline
    {
        public string Value { get; set; }

        public int Index { get; set; }
    }
}
