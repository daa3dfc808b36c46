/*
 * Models a crossword grid. The minimum sums only the negative interaction scores, while the
 * maximum sums every score, negatives included. For example, scores 2 and -1 give a minimum of -1
 * and a maximum of 1.
 */
using System;
using System.Linq;
using MinoDex.Model.Item.General;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.Evaluations;
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Validation;
using MinoDex.Model.Item.ItemParts;

namespace MinoDex.Model.Item.Items
{
    public class CrosswordQuestion : Question<CrosswordInteraction>
    {
        public CrosswordQuestion()
        {
            Type = ItemType.SquareCrossword;
        }

        public uint Width { get; set; }
        public uint Height { get; set; }
        public bool ShowEmptyBoxes { get; set; }
        public CrosswordWord[] Words { get; set; }

        public override float CalculatedMinimumScore =>
            SolutionInteractions.Sum(interaction => Math.Min(interaction.Score, 0));

        public override float CalculatedMaximumScore =>
            SolutionInteractions.Sum(interaction => interaction.Score);
    }
}
