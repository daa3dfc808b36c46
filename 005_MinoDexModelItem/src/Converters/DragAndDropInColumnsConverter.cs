/*
 * Builds a drag-and-drop-in-columns question from a generic item. Arrange-vertical and matching
 * items are cast to OrderVerticallyQuestion, and their columns, drags and interactions are rebuilt
 * field by field. Any other item goes through the base ConvertToQuestion with a fixed column
 * layout. In the rebuilt case the columns serve as the gaps, and each drag's value and column are
 * looked up through GetSortableColumnByDragId.
 */
using System;
using System.Linq;
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Behaviors;
using MinoDex.Model.Item.Enums;
using MinoDex.Model.Item.ItemParts;
using MinoDex.Model.Item.General;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.Items;

namespace MinoDex.Model.Item.Converters
{
    public class DragAndDropInColumnsConverter : QuestionConverter,IDragAndDropInColumnsConverter
    {
        public DragAndDropInColumnsQuestion ConvertToDragAndDropInColumns(Item.Items.Item source)
        {
            if (source.Type == ItemType.ArrangeVertical || source.Type == ItemType.Matching)
            {
                return ConvertOrderVertically(source as OrderVerticallyQuestion);
            }
            // Other item types take the base conversion with the extra true argument, then get a
            // fixed column width of 150 and columns that do not fill the space.
            DragAndDropInColumnsQuestion target = ConvertToQuestion<DragAndDropInColumnsQuestion, DragInteraction>(source, ItemType.DragDropInColumns, true);
            target.ColumnFixedWidth = 150;
            target.ColumnsFillSpace = false;
            return target;
        }

        private DragAndDropInColumnsQuestion ConvertOrderVertically(OrderVerticallyQuestion question)
        {
            // This path calls the base conversion without that argument and then copies the column
            // layout from the source.
            DragAndDropInColumnsQuestion target = ConvertToQuestion<DragAndDropInColumnsQuestion, DragInteraction>(question, ItemType.DragDropInColumns);
            target.ColumnFixedWidth = question.ColumnFixedWidth;
            target.ColumnsFillSpace = question.ColumnsFillSpace;
            // Each source column becomes a gap with the same Id, Header, Hint and Feedback, and
            // all drags are flattened into one array in column order.
            target.Gaps = question.Columns.Select(x => new Column { Hint = x.Hint, Feedback = x.Feedback, Id = x.Id, Header = x.Header }).ToArray();
            target.Drags = question.Columns.SelectMany(x => x.Drags).ToArray();
            // Initial interactions keep their ids, score and feedback but get GapId -1. Their
            // value comes from the drag with the same id in the column returned for it, and First
            // throws if that column has no such drag.
            target.InitialInteractions = question.InitialInteractions.Select(x => new DragInteraction
            {
                DragId = x.DragId,
                GapId = -1,
                Value = question.GetSortableColumnByDragId(x.DragId).Drags.First(d => (d.Id == x.DragId)).Value,
                Guid = x.Guid,
                Id = x.Id,
                Correct = x.Correct,
                Score = x.Score,
                Feedback = x.Feedback
            }).ToArray();
            // Solution interactions set GapId to that column's Id, so each drag's solution is the
            // column it is listed under.
            target.SolutionInteractions = question.SolutionInteractions.Select(x => 
                new DragInteraction {
                    DragId = x.DragId,
                    GapId = question.GetSortableColumnByDragId(x.DragId).Id,
                    Value =  question.GetSortableColumnByDragId(x.DragId).Drags.First(d => (d.Id == x.DragId)).Value,
                    Guid = x.Guid,
                    Id = x.Id,
                    Correct = x.Correct,
                    Score = x.Score,
                    Feedback = x.Feedback
                }).ToArray();
            return target;
        }
    }
}
