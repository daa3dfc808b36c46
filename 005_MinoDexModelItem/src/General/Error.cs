/*
 * Records one marked error: selected text, start and end positions, category and segment ids, a
 * correction and a range value.
 */
using System;

namespace MinoDex.Model.Item.General
{
    public class Error
    {
        public int Id { get; set; }

        public string Selection { get; set; }

        public int StartPosition { get; set; }

        public int EndPosition { get; set; }

        public int CategoryId { get; set; }

        public int SegmentId { get; set; }

        public string Correction { get; set; }

        public int Range { get; set; }
    }
}
