/*
 * Builds vertical-ordering questions for the ArrangeVertical or Matching target. Ordering sources
 * are reused as the same object. Drag-drop-in-columns sources are rebuilt by ConvertRubric with
 * their columns, drags and interactions. Other types get a generic conversion with default
 * interactions and fixed layout settings. In every branch FirstColumnFixed and Type are set last
 * from the target type.
 */
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.Items;
using System.Linq;

namespace MinoDex.Model.Item.Converters
{
    public class OrderVerticallyConverter : QuestionConverter, IOrderVerticallyConverter
    {
        public OrderVerticallyQuestion ConvertToOrderVertically(Items.Item source, ItemType targetType)
        {
            OrderVerticallyQuestion ov;
            if (source.Type == ItemType.ArrangeVertical || source.Type == ItemType.Matching)
            {
                // No copy is made: the source object itself is returned, so the FirstColumnFixed
                // and Type writes below change the caller's item.
                ov = source as OrderVerticallyQuestion;
            }
            else if (source.Type == ItemType.DragDropInColumns)
            {
                ov = ConvertRubric(source as DragAndDropInColumnsQuestion, targetType);
            }
            else
            {
                ov = ConvertToQuestion<OrderVerticallyQuestion, SortableInteraction>(source, targetType, true);
                ov.ColumnFixedWidth = 150;
                ov.ColumnsFillSpace = false;
                ov.Shuffle = true;
                ov.ShowHeaders = true;
            }

            ov.FirstColumnFixed = targetType == ItemType.Matching; //this property should only be set here, not in ConvertRubric
            // Type is set after the branching, so a reused ArrangeVertical item becomes Matching
            // or the reverse.
            ov.Type = targetType;

            return ov;
        }

        private OrderVerticallyQuestion ConvertRubric(DragAndDropInColumnsQuestion question, ItemType targetType)
        {
            // Width and fill settings are copied from the source, not the fixed 150 and false used
            // for other types.
            var ov = ConvertToQuestion<OrderVerticallyQuestion, SortableInteraction>(question, targetType, false);
            ov.ColumnFixedWidth = question.ColumnFixedWidth;
            ov.ColumnsFillSpace = question.ColumnsFillSpace;
            ov.Shuffle = true;
            ov.ShowHeaders = true;

            // Distractor drags are left out of the columns and out of both interaction arrays.
            var distractors = question.GetDistractors();

            //columns, drags, solutioninteractions, initialinteractions
            //headers should be the same

            ov.Columns = question.Gaps.Select(x => new ItemParts.Sortable { Hint = x.Hint, Feedback = x.Feedback, Id = x.Id, Header = x.Header }).ToArray();

            foreach (var column in ov.Columns)
            {
                // A column's drags are those whose non-distractor solution interactions target its
                // gap; their order follows question.Drags, not the interactions.
                var dragIds = question.SolutionInteractions.Where(s => !distractors.Any(y => y.Id == s.DragId) && s.GapId == column.Id).Select(s => s.DragId);
                column.Drags = question.Drags.Where(d => dragIds.Contains(d.Id)).ToArray();
            }

            // Columns must be filled first, because Order is the drag's position in the Drags of
            // the column that GetSortableColumnByDragId returns. Example: column drags [5, 9] give
            // drag 9 Order 1.
            ov.InitialInteractions = question.InitialInteractions.Where(x => !distractors.Any(y => y.Id == x.DragId))
                .Select(x => new SortableInteraction
                {
                    DragId = x.DragId,
                    Order = System.Array.IndexOf(ov.GetSortableColumnByDragId(x.DragId).Drags, ov.GetSortableColumnByDragId(x.DragId).Drags.First(d => d.Id == x.DragId)),
                    Guid = x.Guid,
                    Id = x.Id,
                    Correct = x.Correct,
                    Score = x.Score,
                    Feedback = x.Feedback
                }).ToArray();

            // Order depends only on DragId, so each drag gets the same Order in its solution and
            // initial interactions.
            ov.SolutionInteractions = question.SolutionInteractions.Where(x => !distractors.Any(y => y.Id == x.DragId))
                .Select(x => new SortableInteraction
                {
                    DragId = x.DragId,
                    Order = System.Array.IndexOf(ov.GetSortableColumnByDragId(x.DragId).Drags, ov.GetSortableColumnByDragId(x.DragId).Drags.First(d => d.Id == x.DragId)),
                    Guid = x.Guid,
                    Id = x.Id,
                    Correct = x.Correct,
                    Score = x.Score,
                    Feedback = x.Feedback
                }).ToArray();

            return ov;
        }
    }
}
