/*
 * Models a choice item whose scoring is defined by solution interactions, each giving a score for
 * one choice in its selected or not-selected state. The minimum and maximum scores are derived
 * from these interactions, and the derivation differs between single and multiple selection.
 * SimplifyScoring can replace the derived scores with overrides. ValidateQuestion adds a check for
 * a correct answer, then validates each choice and reports failures grouped by reason, listing the
 * affected choice positions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Enums;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.ItemParts;
using MinoDex.Model.Item.Validation;

namespace MinoDex.Model.Item.Items
{
    public class MultipleChoiceQuestion : Question<ChoiceInteraction>
    {
        public MultipleChoiceQuestion()
        {
            Type = ItemType.MultipleChoice;
            // Starts with an empty array, so the scoring and validation loops have nothing to
            // process rather than hitting null.
            Choices = new Choice[] { };
        }

        public Choice[] Choices { get; set; }
        public bool AllowMultiple { get; set; }
        public bool Grid { get; set; }

        public override float CalculatedMinimumScore
        {
            get
            {
                if (Choices == null || Choices.Length == 0) return 0;

                if (AllowMultiple)
                {
                    // With multiple selection, each choice independently takes the lower-scoring
                    // of its two states, and those minima are summed.
                    return Choices.Where(choice => choice != null).Sum(choice => GetMinimumScoreForChoice(choice.Id));
                }
                else
                {
                    // Exactly one choice is selected: each candidate scores its selected value
                    // plus the not-selected values of all the other choices, and the lowest
                    // candidate wins. For example, with A selected worth 1, B selected worth -1
                    // and not-selected states worth 0, the candidates are 1 and -1, so the result
                    // is -1.
                    return Choices.Min(selectedChoice =>
                        GetSolutionInteraction(selectedChoice.Id, true).Score +
                        Choices.Where(nonSelectedChoice => selectedChoice != nonSelectedChoice)
                            .Sum(nonSelectedChoice => GetSolutionInteraction(nonSelectedChoice.Id, false).Score));
                }
            }
        }
        public override float CalculatedMaximumScore
        {
            get
            {
                if (SolutionInteractions == null || SolutionInteractions.Length == 0) return 0;

                // Sums every interaction marked correct, whatever its choice or state.
                return SolutionInteractions.Where(interaction => interaction.Correct).Select(interaction => interaction.Score).Sum();
            }
        }

        public override void SimplifyScoring()
        {
            base.SimplifyScoring();

            // Applies only to single selection with MinMax scoring and at least one interaction.
            if (SolutionInteractions.Length != 0 && !AllowMultiple && ScoringType == ScoringType.MinMax)
            {
                var correctInteraction = SolutionInteractions.FirstOrDefault(x => x.Selected && x.Correct);
                var otherInteractions = SolutionInteractions.Where(x => x.Selected && !x.Correct);

                // Requires a correct selected interaction and that all incorrect selected ones
                // share one score.
                if (correctInteraction != null && (!otherInteractions.Any() || otherInteractions.All(x => x.Score == otherInteractions.ElementAt(0).Score)))
                {
                    ScoringType = ScoringType.MinMax;
                    OverriddenMaximumScore = CalculatedMaximumScore;
                    OverriddenMinimumScore = CalculatedMinimumScore;
                    // The unanswered score is the sum of every not-selected interaction's score.
                    UnansweredScore = SolutionInteractions.Where(x => !x.Selected).Select(x => x.Score).Sum();
                }
            }
        }

        private ChoiceInteraction GetSolutionInteraction(int choiceId, bool selected)
        {
            // A missing interaction counts as score 0.
            return SolutionInteractions.FirstOrDefault(interaction => interaction.ChoiceId == choiceId && interaction.Selected == selected)
                   ?? new ChoiceInteraction { Score = 0 };
        }

        private float GetMinimumScoreForChoice(int choiceId)
        {
            // Lowest score among the selected and not-selected states of this choice; 0 without any.
            return SolutionInteractions.Where(interaction => interaction.ChoiceId == choiceId).Select(interaction => interaction.Score).DefaultIfEmpty(0).Min();
        }

        public int GetIndexById(int choiceId)
        {
            // Returns -1 when no choice has that id.
            return Choices.ToList<Choice>().FindIndex(choice => choice.Id == choiceId);
        }

        public override List<ValidationError> ValidateQuestion()
        {
            var errors = base.ValidateQuestion();


            if (!SolutionInteractions.Any(i => i.Selected && i.Correct))
            {
                errors.Add(new ValidationError(ValidationErrorReason.NoCorrectAnswer, Type));
            }

            var vErrors = new List<ValidationError>();
            foreach (var choice in Choices)
            {
                ValidateContentElement(choice, vErrors);
            }

            foreach (var errorGroup in vErrors.GroupBy(x => x.Reason))
            {
                // Positions are 1-based, so errors on the choices at index 0 and 2 give "1, 3".
                var itemNumbers = string.Join(", ", errorGroup.Select(x => GetIndexById(x.Data.Id) + 1));

                errors.Add(new ValidationError(errorGroup.Key, Type, itemNumbers));
            }

            return errors;
        }
    }
}
