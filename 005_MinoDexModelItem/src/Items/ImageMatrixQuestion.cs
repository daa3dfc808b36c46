using System.Collections.Generic;
using System.Linq;
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Enums;
using MinoDex.Model.Item.Evaluations;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.ItemParts;
using MinoDex.Model.Item.Validation;

namespace MinoDex.Model.Item.Items
{
    /// <summary>
    /// This structure is a simple "Select" question, which use an image on which individual "white dot" are placed "on hover".
    /// 
    /// • multiple questions, but row always has the same columns
    /// • start with equal amount of rows as columns
    /// • columns start with 2
    /// </summary>
    public class ImageMatrixQuestion : Question<MatrixInteraction>
    {

        public ImageMatrixQuestion()
        {
            Type = ItemType.ImageMatrix;
        }

        public int[] ColumnIds { get; set; }

        public ImageMatrixRow[] Rows { get; set; }

        /// <summary>
        /// The minimum is the sum, per row, of the lowest score among that row's incorrect choices.
        /// Only the first solution interaction set is read.
        /// </summary>
        public override float CalculatedMinimumScore
        {
            get
            {
                if (SolutionInteractions == null || SolutionInteractions.Length == 0)
                {
                    return 0f;
                }               
                return (float)SolutionInteractions[0].ChoiceInteractions.Where(x => !x.Correct).GroupBy(x => x.RowId).Sum(x => x.Min(y => y.Score));
            }
        }

        /// <summary>
        /// The maximum adds up the score of every correct choice across all rows, so a row with two
        /// correct choices counts both.
        /// </summary>
        public override float CalculatedMaximumScore
        {
            get
            {
                if (SolutionInteractions == null || SolutionInteractions.Length == 0)
                {
                    return 0f;
                }
                return (float)SolutionInteractions[0].ChoiceInteractions.Where(x => x.Correct).Sum(x => x.Score);
            }
        }

        /// <inheritdoc />
        public override InteractionEvaluation EvaluateInteraction(MatrixInteraction interaction, MatrixInteraction[] solutions, List<MatrixInteraction> usedSolutions)
        {
            // The key is kept on the cells of the first solution, so the answer is evaluated
            // cell by cell against it.
            return interaction.Evaluate(solutions.FirstOrDefault(), this);
        }

        /// <summary>
        /// A valid question should have a least one solution.
        /// </summary>
        /// <returns></returns>
        public override List<ValidationError> ValidateQuestion()
        {
            var errors = base.ValidateQuestion();
            if (ColumnIds == null || ColumnIds.Length < 2)
            {
                errors.Add(new ValidationError(ValidationErrorReason.NoTwoChoices, Type));
            }
            // Every row needs at least one choice that is both selected and correct. This line
            // throws when Rows is null.
            if (Rows.Any(row=> SolutionInteractions?.FirstOrDefault()?.ChoiceInteractions?.Any(x => x.RowId == row.Id && x.Selected && x.Correct) != true))
            {
                errors.Add(new ValidationError(ValidationErrorReason.NoAnswerPerRow, Type));
            }
            // A choice without an asset counts as an empty element. This error carries no item
            // type.
            if (Rows.Any(row => row.Choices.Any(c => c.Asset == null)))
            {
                errors.Add(new ValidationError(ValidationErrorReason.EmptyElement));
            }

            return errors;
        }

        public override IEnumerable<General.Asset> GetAssets()
        {
            var assets = new List<General.Asset>(base.GetAssets());
            // Choices without an asset are skipped, so the asset list holds no nulls from rows.
            foreach (var row in Rows)
            {
                foreach (var choice in row.Choices)
                {
                    if (choice.Asset != null)
                    {
                        assets.Add(choice.Asset);
                    }
                }
            }
            return assets;
        }
        
        public override ScoringMechanism GetScoringMechanism()
        {
            var scoringMechanism = base.GetScoringMechanism();
            // MinMax keeps the base mechanism. Standard and Recalculated switch to the
            // recalculated mechanism only when no maximum score is overridden.
            switch (ScoringType)
            {
                case ScoringType.MinMax:
                    break;
                case ScoringType.Standard:
                case ScoringType.Recalculated:
                    if (!OverriddenMaximumScore.HasValue)
                    {
                        scoringMechanism = ScoringMechanism.AbsoluteRecalculatedMaxRightPointsNoNegative;
                    }
                    break;
            }
            return scoringMechanism;
        }
    }
}
