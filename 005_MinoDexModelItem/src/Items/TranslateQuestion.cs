/*
 * Sets the score bounds of a translate-sentence question from its text solution interactions, each
 * bound being a single extreme value and never a sum.
 */
using System.Linq;
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.Utilities;

namespace MinoDex.Model.Item.Items
{
    public class TranslateQuestion : Question<TextInteraction>
    {
        public TranslateQuestion()
        {
            Type = ItemType.TranslateSentence;
        }

        public override float CalculatedMinimumScore
        {
            get
            {
                // The lowest incorrect score, capped at 0, so incorrect scores of -2 and 1 give -2
                // and no incorrect ones give 0.
                return SolutionInteractions.Where(interaction => !interaction.Correct).Select(interaction => interaction.Score).Concat(new[] { 0.0f }).Min();
            }
        }

        public override float CalculatedMaximumScore
        {
            get
            {
                // The highest score of any interaction, but never below 0.
                return SolutionInteractions.Select(interaction => interaction.Score).Concat(new[] { 0.0f }).Max();
            }
        }
    }
}
