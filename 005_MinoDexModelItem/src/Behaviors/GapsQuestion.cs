/*
 * Base for questions made of gaps, each scored and validated through the solution interactions
 * whose GapId equals the gap's Id. The calculated minimum and maximum scores add up a per-gap
 * bound over Gaps. The helpers that find a gap's index, its solutions or the common prefix of its
 * correct answers feed the validation methods, which text-gap questions extend.
 */
using System.Collections.Generic;
using System.Linq;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.Items;
using MinoDex.Model.Item.Validation;

namespace MinoDex.Model.Item.Behaviors
{
    public abstract class GapsQuestion<TGap, TInteraction> : Question<TInteraction>, IGapsQuestion<TGap>
        where TGap : IGap
        where TInteraction : GapInteraction
    {
        public TGap[] Gaps { get; set; }
        public bool SameSettingsForAllGaps { get; set; }

        // As the gaps define ranges and also the solution interactions define ranges...
        // we consider the current gap ranges and add them together.
        public override float CalculatedMinimumScore
        {
            get
            {
                if (Gaps == null)
                {
                    return 0f;
                }

                return Gaps.Sum(gap => GetMinimumScoreForGap(gap));
            }
        }

        public override float CalculatedMaximumScore
        {
            get
            {
                if (Gaps == null)
                {
                    return 0f;
                }

                return Gaps.Sum(gap => GetMaximumScoreForGap(gap));
            }
        }

        /// <summary>
        /// Adds 0 to the gap's solution scores before taking the minimum, so the result is never
        /// above 0 and a gap with no solutions gives 0; scores 2 and -1 give -1, scores 3 and 1
        /// give 0.
        /// </summary>
        public float GetMinimumScoreForGap(TGap gap)
        {
            return SolutionInteractions.Where(interaction => interaction.GapId == gap.Id)
                .Select(interaction => interaction.Score).Concat(new[] { 0f }).Min();
        }

        /// <summary>
        /// Mirrors the minimum with Max, so the result is never below 0; scores 3 and 1 give 3,
        /// scores -2 and -1 give 0.
        /// </summary>
        public float GetMaximumScoreForGap(TGap gap)
        {
            return SolutionInteractions.Where(interaction => interaction.GapId == gap.Id)
                .Select(interaction => interaction.Score).Concat(new[] { 0f }).Max();
        }

        /// <summary>
        /// Returns -1 when no gap has the id; Gaps must not be null.
        /// </summary>
        public int GetIndexById(int gapId)
        {
            return Gaps.ToList().FindIndex(gap => gap.Id == gapId);
        }

        public IEnumerable<TInteraction> GetSolutionInteractionsByGapId(int gapId)
        {
            return SolutionInteractions.Where(el => el.GapId == gapId);
        }

        /// <summary>
        /// Length of the prefix shared by all correct answers for the gap, e.g. house and hound
        /// give 3; a single correct answer gives its full length, and any empty correct answer, or
        /// none at all, gives 0.
        /// </summary>
        public int GetSameCharacterCountOfCorrectAnswers(int gapId)
        {
            var correctInteractions = SolutionInteractions.Where(x => x.Correct && x.GapId == gapId);
            int count = 0;
            if (correctInteractions.Count() > 0)
                while (correctInteractions.All(x => !string.IsNullOrEmpty(x.Value) && x.Value.Length > count && x.Value[count] == correctInteractions.ElementAt(0).Value[count]))
                    count++;
            return count;
        }

        public virtual bool ValidateGap(TGap gap)
        {
            return ValidateGap(gap, new List<ValidationError>());
        }

        /// <summary>
        /// Records the gap's id and position so the error can point at the gap.
        /// </summary>
        public virtual bool ValidateGap(TGap gap, List<ValidationError> errors)
        {
            int index = GetIndexById(gap.Id);
            if (!GetSolutionInteractionsByGapId(gap.Id).Any(i => i.Correct))
            {
                errors.Add(new ValidationError(ValidationErrorReason.NoCorrectAnswer, Type, new { GapId = gap.Id, GapIndex = index }));
                return false;
            }

            return true;
        }
    }
}
