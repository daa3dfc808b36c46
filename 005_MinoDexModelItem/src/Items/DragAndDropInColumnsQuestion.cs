using System;
using System.Linq;
using System.Collections.Generic;
using MinoDex.Model.Item.Behaviors;
using MinoDex.Model.Item.ItemParts;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Validation;

namespace MinoDex.Model.Item.Items
{
    /// <summary>
    /// Models drag-and-drop into columns, with a fixed column width of 250 by default. The minimum
    /// sums the negative solution scores, and the maximum sums the scores of correct interactions.
    /// Validation needs at least one correct interaction placed in a real column.
    /// </summary>
    public class DragAndDropInColumnsQuestion : DragAndDropQuestion<DragInteraction, Column>
    {
        public int ColumnFixedWidth { get; set; } = 250;
        public bool ColumnsFillSpace { get; set; }

        public DragAndDropInColumnsQuestion()
        {
            Type = ItemType.DragDropInColumns;
        }

        public override float CalculatedMinimumScore =>
            SolutionInteractions.Sum(interaction => Math.Min(interaction.Score, 0));

        public override float CalculatedMaximumScore =>
            SolutionInteractions.Where(interaction => interaction.Correct)
            .Sum(interaction => interaction.Score);

        /// <summary>
        /// A distractor is a drag whose correct solution has GapId -1, meaning its right place is
        /// outside every column.
        /// </summary>
        public IEnumerable<Drag> GetDistractors() =>
            Drags.Where(x => SolutionInteractions.Any(y => y.Correct && y.DragId == x.Id && y.GapId == -1));

        public override List<ValidationError> ValidateQuestion()
        {
            var validationErrors = base.ValidateQuestion();

            // Check if at least one solution answer exist
            if (!SolutionInteractions.Any(x => x.Correct && x.GapId != -1))
            {
                validationErrors.Add(new ValidationError(ValidationErrorReason.NoAnswer, Type));
            }

            return validationErrors;
        }
    }
}
