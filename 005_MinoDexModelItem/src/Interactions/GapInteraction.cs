/*
 * Records the text entered in a gap and compares such answers gap by gap, using the question's gap
 * definitions to decide how two values match.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using MinoDex.Model.Item.Behaviors;
using MinoDex.Model.Item.ItemParts;
using MinoDex.Model.Item.Items;
using MinoDex.Model.Item.Utilities;

namespace MinoDex.Model.Item.Interactions
{
    /// <summary>
    /// An interaction that fills in a gap.
    /// </summary>
    public class GapInteraction : Interaction
    {
                public int GapId { get; set; }

        /// <summary>
        /// The value given in the gap
        /// </summary>
        public string Value { get; set; }

        public override bool AnswerEquals(Interaction obj, Item.Items.Item question)
        {
            // Only an interaction of the same type matches, so a DragInteraction never matches a
            // plain GapInteraction, even with the same GapId.
            return obj.GetType() == GetType() && ((GapInteraction)obj).GapId == this.GapId && ValueEquals(obj, question);
        }

        /// <summary>
        /// This needs a question that exposes gaps; otherwise it falls back to the base comparison.
        /// </summary>
        public override bool ValueEquals(Interaction obj, Item.Items.Item question)
        {
            if (question is IGapsQuestion<IGap> iGaps && obj is GapInteraction gapInteraction)
            {
                // First throws if the question has no gap with this GapId, and the next line does
                // the same for the other interaction's gap.
                IGap g1 = iGaps.Gaps.Where(g => g.Id == GapId).First();
                IGap g2 = iGaps.Gaps.Where(g => g.Id == gapInteraction.GapId).First();

                if (g1.GetType() != g2.GetType())
                {
                    return false;
                }

                if (g1 is TextGap gap1)
                {
                    TextGap gap2 = (TextGap)g2;

                    // Turns each mask character among #, _, * and @ into _ and removes that
                    // placeholder string from the value, e.g. mask "##.#" gives "__._", so a value
                    // "__._" becomes empty.
                    string val1 = string.IsNullOrEmpty(gap1.Mask?.Value) ? Value : Value?.Replace(Regex.Replace(gap1.Mask.Value, "[#_*@]", "_"), "");
                    string val2 = string.IsNullOrEmpty(gap2.Mask?.Value) ? gapInteraction.Value : gapInteraction.Value?.Replace(Regex.Replace(gap2.Mask.Value, "[#_*@]", "_"), "");

                    // Both values are checked with this gap's ignore flags, not the other gap's.
                    return StringUtil.HasCorrectSolution(val2, val1, gap1.IgnoreCase, gap1.IgnorePunctuation, gap1.IgnoreDiacritics, gap1.IgnoreWhitespace);
                }
                else return StringUtil.StringEquals(gapInteraction.Value, Value);
            }
            return base.ValueEquals(obj, question);
        }
    }
}
