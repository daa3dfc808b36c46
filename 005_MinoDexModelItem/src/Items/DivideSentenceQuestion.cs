/*
 * Models a task of splitting sentences with a divider text. The minimum sums the scores of wrong
 * solution interactions, and the maximum sums the scores of correct ones. Neither bound is capped
 * at zero.
 */
using System.Linq;
using MinoDex.Model.Item.ItemParts;
using MinoDex.Model.Item.Interactions;

namespace MinoDex.Model.Item.Items
{
    public class DivideSentenceQuestion : Question<DivideSentenceInteraction>
    {
        public DivideSentenceQuestion()
        {
            Type = Common.Enums.ItemType.Dividesentence;
        }

        public Sentence[] Sentences { get; set; }
        public string DividerText { get; set; }

        public override float CalculatedMinimumScore =>
            SolutionInteractions.Where(interaction => !interaction.Correct)
            .Sum(interaction => interaction.Score);

        public override float CalculatedMaximumScore =>
            SolutionInteractions.Where(interaction => interaction.Correct)
            .Sum(interaction => interaction.Score);
    }
}
