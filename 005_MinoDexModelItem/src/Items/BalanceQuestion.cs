/*
 * Models a balance item in which each solution gap is worth a fixed default score. When
 * OnlyScoreGapsWithValue is set, gaps whose Amount is zero are left out of both score bounds.
 * Validation adds two checks to the base ones: a chart id must be chosen, and at least one gap
 * must have a nonzero Amount.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MinoDex.Model.Item.Economatic;
using MinoDex.Model.Item.Evaluations;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.Interfaces;
using MinoDex.Model.Item.Validation;

namespace MinoDex.Model.Item.Items
{
    public class BalanceQuestion : Question<BalanceInteraction>
    {
        public BalanceQuestion()
        {
            Type = Common.Enums.ItemType.Balance;
        }

        public int BalanceChartId { get; set; }
        public int BalanceChartMaximumScore { get; set; }
        public bool OnlyScoreGapsWithValue { get; set; }
        public bool ShowGapNumbers { get; set; }
        public BalanceChart BalanceChart { get; set; }

        public override float CalculatedMinimumScore
        {
            get
            {
                if (SolutionInteractions == null || SolutionInteractions.Length <= 0) return 0f; // No solution, no base score

                // Each kept gap adds the same default score, so the result is the count of kept
                // gaps times DefaultInteractionWrongScore. For example, amounts 5, 0 and 2 with
                // the flag set give twice that score, and three times without the flag.
                return SolutionInteractions.Where(x => x.Amount != 0 || !OnlyScoreGapsWithValue)
                                           .Sum(x => DefaultInteractionWrongScore);
            }
        }
        public override float CalculatedMaximumScore
        {
            get
            {
                if (SolutionInteractions == null || SolutionInteractions.Length <= 0) return 0f; // No solution, no base score

                return SolutionInteractions.Where(x => x.Amount != 0 || !OnlyScoreGapsWithValue)
                                           .Sum(x => DefaultInteractionCorrectScore);
            }
        }

        public override List<ValidationError> ValidateQuestion()
        {
            var validationErrors = base.ValidateQuestion();

            // A chart id of zero counts as no chart having been chosen.
            if (BalanceChartId == 0)
            {
                validationErrors.Add(new ValidationError(ValidationErrorReason.BalanceNoModelSelected));
            }
            // The null-conditional compared with true makes a null SolutionInteractions fail this
            // check, the same as having only zero amounts.
            if (SolutionInteractions?.Any(x => x.Amount != 0) != true)
            {
                validationErrors.Add(new ValidationError(ValidationErrorReason.BalanceNoGapsWithValue));
            }

            return validationErrors;
        }
    }
}
