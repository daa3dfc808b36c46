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
    public class MatrixQuestion : Question<MatrixInteraction>
    {
        /// <inheritdoc />
        public MatrixQuestion()
        {
            Type = ItemType.Matrix;
            OneAnswerPerRow = true;
        }

        /// <summary>
        /// Answer choices for the matrix - rows for question type "AnswerEachRow", columns for question type "AnswerEachColumn"
        /// </summary>
        public MatrixColumn[] Columns { get; set; }

        /// <summary>
        /// Questions for the matrix - rows for question type "AnswerEachColumn", columns for question type "AnswerEachRow"
        /// </summary>
        public MatrixRow[] Rows { get; set; }

        public bool ShowComment { get; set; }

        public bool OneAnswerPerRow { get; set; }

        public BorderStyle SelectedBorderStyle { get; set; }
        public bool HasColumnHeaderWithThickBorder { get; set; }
        public bool HasRowHeaderWithThickBorder { get; set; }
        public int ThickBorderEveryXColumns { get; set; }
        public int ThickBorderEveryXRows { get; set; }
        public bool HasAlternatingRowBackgrounds { get; set; }

        /// <inheritdoc />
        public override float CalculatedMinimumScore
        {
            get
            {
                if (SolutionInteractions == null || SolutionInteractions.Length == 0) { return 0; }
                // Only the first solution interaction is read. Per row, the lowest score among its
                // incorrect choices is taken, so the minimum assumes one wrong pick in each row
                // that has an incorrect choice.
                return SolutionInteractions[0].ChoiceInteractions
                    .Where(x => !x.Correct)
                    .GroupBy(x => x.RowId)
                    .Select(x => x.Min(y => y.Score))
                    .Sum();
            }
        }

        /// <inheritdoc />
        public override float CalculatedMaximumScore
        {
            get
            {
                if (SolutionInteractions == null || SolutionInteractions.Length == 0) { return 0f; }
                // Sums every correct choice, so with several correct choices in one row all of
                // them count toward the maximum.
                return SolutionInteractions[0].ChoiceInteractions
                    .Where(x => x.Correct)
                    .Select(x => x.Score)
                    .Sum();
            }
        }

        /// <inheritdoc />
        public override InteractionEvaluation EvaluateInteraction(MatrixInteraction interaction, MatrixInteraction[] solutions, List<MatrixInteraction> usedSolutions)
        {
            // The key is kept on the cells of the first solution, so the answer is evaluated
            // cell by cell against it.
            return interaction.Evaluate(solutions.FirstOrDefault(), this);
        }

        /// <inheritdoc />
        public override List<ValidationError> ValidateQuestion()
        {
            var errors = base.ValidateQuestion();

            // Must have at least two items in either the columns or the rows, depending on OneAnswerPerRow.
            if ((OneAnswerPerRow && (Columns == null || Columns.Length < 2)) ||
                (!OneAnswerPerRow && (Rows == null || Rows.Length < 2)))
            {
                errors.Add(new ValidationError(ValidationErrorReason.NoTwoChoices, Type, null));
            }

            // OneAnswerPerRow true -> every row must have a correct answer
            if (OneAnswerPerRow)
            {
                // Missing rows, columns or solution interactions are reported, not thrown; a choice
                // must be both selected and correct to satisfy its row.
                if (Rows?.Any(row => SolutionInteractions?.FirstOrDefault()?.ChoiceInteractions?.Any(x => x.RowId == row.Id && x.Selected && x.Correct) != true) == true)
                {
                    errors.Add(new ValidationError(ValidationErrorReason.NoAnswerPerRow, Type, null));
                }
            }

            // OneAnswerPerRow false -> every column must have a correct answer
            else if (Columns?.Any(column => SolutionInteractions?.FirstOrDefault()?.ChoiceInteractions?.Any(x => x.ColumnId == column.Id && x.Selected && x.Correct) != true) == true)
            {
                errors.Add(new ValidationError(ValidationErrorReason.NoAnswerPerColumn, Type, null));
            }

            return errors;
        }
    }
}
