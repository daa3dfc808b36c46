/*
 * One gap's LaTeX answer, compared by gap id and text.
 */
using System;
using System.Text.RegularExpressions;

namespace MinoDex.Model.Item.Interactions
{
    public class MathGapInteraction
    {
        public int GapId { get; set; }

        public string LateX { get; set; }

        /// <summary>
        /// Equal when gap ids match and the LaTeX strings match after every "{}" is removed, so
        /// "x^{}2" equals "x^2"; a null LateX on either side makes Regex.Replace throw.
        /// </summary>
        public override bool Equals(object o)
        {
            if (!(o is MathGapInteraction other))
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return GapId == other.GapId && Regex.Replace(LateX, "{}", "") == Regex.Replace(other.LateX, "{}", "");
        }
    }
}
