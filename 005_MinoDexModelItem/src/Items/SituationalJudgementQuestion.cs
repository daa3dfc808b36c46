/*
 * Scores a situational-judgement question whose reactions each offer buttons linked to solution
 * interactions by button id. The maximum is the sum of all correct interaction scores, and the
 * minimum sums, over the reactions, the lowest button score in each.
 */
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Interactions;
using System.Linq;
using MinoDex.Model.Item.Items;
using MinoDex.Model.Item.ItemParts;

namespace MinoDex.Model.Item.Items
{
    using System;

    public class SituationalJudgementQuestion : Question<ButtonInteraction>
    {
        public SituationalJudgementQuestion()
        {
            Type = ItemType.SituationalJudge;
        }

        public Situation Situation { get; set; }
        public Reaction[] Reactions { get; set; }

        public override float CalculatedMinimumScore
        {
            get
            {
                // The reaction minimums are added together, one per reaction.
                return Reactions.Sum(GetMinimumScoreForReaction);
            }
        }

        public override float CalculatedMaximumScore
        {
            get
            {
                return SolutionInteractions.Where(interaction => interaction.Correct).Sum(interaction => interaction.Score);
            }
        }

        private float GetMinimumScoreForReaction(Reaction reaction)
        {
            float score = 0;
            // Starting from 0 caps each reaction at zero. Buttons scored 2, -1 and -3 give -3, and
            // all-positive buttons give 0.
            foreach (var button in reaction.Buttons)
            {
                // Buttons without a matching solution interaction are skipped.
                var interaction = SolutionInteractions.FirstOrDefault(solInteraction => solInteraction.ButtonId == button.Id);

                if (interaction != null)
                {
                    score = Math.Min(score, interaction.Score);
                }
            }
            return score;
        }
    }
}
