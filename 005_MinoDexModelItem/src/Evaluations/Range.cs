/*
 * Integer span that the constructor normalizes so that From <= To. Overlap is half-open, and
 * neighbouring spans touch at one end. Add merges two spans only when they overlap or touch.
 */
using MinoDex.Model.Item.Interactions;
using System;

namespace MinoDex.Model.Item.Evaluations
{
    public class Range
    {
        public Range(int from, int to)
        {
            // Arguments may come in either order: Range(5,2) becomes From 2, To 5.
            From = Math.Min(from, to);
            To = Math.Max(from, to);
        }

        public int From { get; set; }

        public int To { get; set; }

        public int Length
        {
            get
            {
                return To - From;
            }
        }

        public bool Overlaps(Range otherWordRange)
        {
            // [2,5) and [5,8) do not overlap but are neighbours; [2,5) and [4,8) overlap.
            return From >= otherWordRange.From && From < otherWordRange.To || otherWordRange.From >= From && otherWordRange.From < To;
        }

        public bool Neighbours(Range otherWordRange)
        {
            return From == otherWordRange.To || To == otherWordRange.From;
        }

        public bool Equals(Range otherWordRange)
        {
            return From == otherWordRange.From && To == otherWordRange.To;
        }

        public bool IsInRange(int point, bool startInclusive = true, bool endInclusive = false)
        {
            // With Range(2,5), IsInRange(2) is true and IsInRange(5) is false; with endInclusive
            // true, IsInRange(5) is true.
            return From - (startInclusive ? 1 : 0) < point && point < To + (endInclusive ? 1 : 0);
        }

        public bool IsEmpty()
        {
            return From == To;
        }

        public Range Add(Range otherWordRange)
        {
            // A gap makes the union not a single span, so it throws: [2,5) plus [5,8) gives [2,8),
            // while [2,5) plus [6,8) throws InvalidOperationException.
            if (!Overlaps(otherWordRange) && !Neighbours(otherWordRange))
            {
                throw new InvalidOperationException("Ranges are not overlapping or neighbours");
            }
            return new Range(Math.Min(From, otherWordRange.From), Math.Max(To, otherWordRange.To));
        }
    }
}
