/*
 * Models a hotspot item on a background image. For each hotspot, the score bounds look at that
 * hotspot's solution interactions. DefaultInteractionWrongScore is added as a further candidate
 * when none of those interactions is marked wrong. The minimum also counts not clicking as zero.
 * The maximum takes each hotspot's best score and, when clicks are limited, keeps only the best
 * few. Evaluate keeps the base result but marks the answer wrong unless the chosen hotspots match
 * the correct ones. Validation needs a background and at least one hotspot.
 */
using System.Collections.Generic;
using System.Linq;
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Evaluations;
using MinoDex.Model.Item.General;
using MinoDex.Model.Item.ItemParts;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.Interfaces;
using MinoDex.Model.Item.Validation;

namespace MinoDex.Model.Item.Items
{       
    public class ClickOnBackgroundQuestion : Question<ClickOnBackgroundInteraction>
    {
        public ClickOnBackgroundQuestion()
        {
            Type = Common.Enums.ItemType.ClickOnBackground;
        }

        public Asset Background { get; set; }
        public bool IsBackgroundScaled { get; set; }
        public Hotspot[] Hotspots { get; set; }
        public bool LimitClicks { get; set; }
        public int ClicksLimit { get; set; }

        public override float CalculatedMinimumScore
        {
            get
            {
                float score = 0;

                // A null Hotspots array is treated as empty, which makes the bound zero.
                foreach (Hotspot hotspot in Hotspots ?? new Hotspot[0])
                {
                    var hotspotInteractions = SolutionInteractions
                    .Where(x => x.HotspotId == hotspot.Id)
                    .ToList();

                    List<float> scores = hotspotInteractions
                    .Select(x => x.Score)
                    .ToList();

                    // Example: a hotspot with one correct interaction scoring 2 and a default
                    // wrong score of -1 has candidates 2, -1 and 0, so its minimum is -1. If a
                    // wrong interaction scoring -3 were listed, the default would not be added,
                    // and the minimum would be -3.
                    if (!hotspotInteractions.Any(x => !x.Correct))
                    {
                        scores.Add(DefaultInteractionWrongScore);
                    }
                    
                    scores.Add(0f); //also possible not to click on the hotspot

                    score += scores.Min();
                }

                return score;
            }
        }
        public override float CalculatedMaximumScore
        {
            get
            {
                float score = 0;
                var scores = new List<float>();

                foreach (Hotspot hotspot in Hotspots ?? new Hotspot[0])
                {
                    var hotspotInteractions = SolutionInteractions
                    .Where(x => x.HotspotId == hotspot.Id)
                    .ToList();

                    var hotspotScores = hotspotInteractions
                    .Select(x => x.Score)
                    .ToList();

                    if (!hotspotInteractions.Any(x => !x.Correct))
                    {
                        hotspotScores.Add(DefaultInteractionWrongScore);
                    }

                    // The list always holds at least one value, since a hotspot with no
                    // interactions still gets the default wrong score, so Max has something to
                    // work on.
                    scores.Add(hotspotScores.Max());
                }

                // With LimitClicks only ClicksLimit clicks count, so the best hotspot scores are
                // taken greedily; with limit 2 and scores 3, 1, 2 the maximum is 5. A limit of zero
                // gives zero, and extra clicks beyond the hotspot count add zero. Without it every
                // hotspot counts.
                var clicks = LimitClicks ? ClicksLimit : scores.Count;
                for (int i = 0; i < clicks; i++)
                {
                    var maxScore = scores.Count > 0 ? scores.Max() : 0;
                    score += maxScore;

                    // Remove takes out only one occurrence, so two hotspots with the same best
                    // score can both count. If every remaining score is negative, the loop still
                    // adds it while clicks remain.
                    scores.Remove(maxScore);
                }

                return score;
            }
        }

        public override Evaluation<ClickOnBackgroundInteraction> Evaluate(IAnswer<ClickOnBackgroundInteraction> answer)
        {
            // The base evaluation is kept as it is; this override can only change Correct.
            var evaluation = base.Evaluate(answer);

            var correctHotspots = SolutionInteractions
                .Where(x => x.Correct)
                .Select(x => x.HotspotId)
                .ToList();

            var chosenHotspots = answer.Interactions
                .Select(x => x.HotspotId)
                .ToList();

            // This is the symmetric difference of the distinct hotspot ids. For example, correct
            // {1, 2} and chosen {2, 3} leave {1, 3}, so the answer is wrong. Clicking the same
            // hotspot twice changes nothing.
            var difference = correctHotspots.Union(chosenHotspots).Except(correctHotspots.Intersect(chosenHotspots));

            if (difference.Any())
            {
                // Correct is only ever set to false here, so when the two sets match the base
                // result stands.
                evaluation.Correct = false;
            }
            
            return evaluation;
        }

        public override List<ValidationError> ValidateQuestion()
        {
            var validationErrors = base.ValidateQuestion();

            if (Background == null)
            {
                validationErrors.Add(new ValidationError(ValidationErrorReason.NoImage, Type));
            }

            if (Hotspots == null || Hotspots.Length < 1)
            {
                validationErrors.Add(new ValidationError(ValidationErrorReason.NoHotspots, Type));
            }

            return validationErrors;
        }
    }
}
