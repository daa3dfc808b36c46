/*
 * Builds a dropdown-on-background question from another item. Drag-and-drop-text and fill-gaps
 * sources on a background take dedicated paths. Each path starts from the shared generic
 * conversion and then copies the background, line settings, gaps and both interaction lists by
 * hand. Any other source or target goes through the generic conversion alone. Both dedicated paths
 * force every gap to longest-answer sizing, and they differ only in which solution interactions
 * they drop.
 */
using System.Linq;
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Behaviors;
using MinoDex.Model.Item.Enums;
using MinoDex.Model.Item.Items;
using MinoDex.Model.Item.ItemParts;
using MinoDex.Model.Item.Utilities;

namespace MinoDex.Model.Item.Converters
{
    public class DropdownOnBackgroundQuestionConverter : QuestionConverter, IDropdownOnBackgroundQuestionConverter
    {
        public DropdownOnBackgroundQuestion ConvertToDropdownOnBackgroundQuestion(Items.Item source, ItemType type)
        {
            // The source's Type value must match its runtime class. Otherwise the as-cast yields
            // null, and the called method reads its properties at once.
            if (source.Type == ItemType.DragDropTextOnBackground
                && type == ItemType.DropdownTextOnBackground)
            {
                return ConvertDragAndDropText(source as DragAndDropOnBackgroundQuestion);
            }

            if (source.Type == ItemType.GapsOnBackground
                && type == ItemType.DropdownTextOnBackground)
            {
                return ConvertGapsOnBackground(source as FillGapsOnBackgroundQuestion);
            }

            // Every other pairing falls through to here, including a dedicated source paired with
            // a different target type, and uses the generic conversion with true as its last
            // argument.
            return ConvertToQuestion<DropdownOnBackgroundQuestion, Interactions.GapInteraction>(source, type, true);
        }

        public DropdownOnBackgroundQuestion ConvertGapsOnBackground(FillGapsOnBackgroundQuestion question)
        {
            // Passes false here, unlike the fallthrough, and then sets the background members
            // below itself.
            var dropdownOnBackgroundQuestion = ConvertToQuestion<DropdownOnBackgroundQuestion, Interactions.GapInteraction>(question, ItemType.DropdownTextOnBackground, false);

            dropdownOnBackgroundQuestion.Background = question.Background;
            dropdownOnBackgroundQuestion.ShowLines = question.ShowLines;
            dropdownOnBackgroundQuestion.LineEndpointType = question.LineEndpointType;

            // Each gap keeps its id, texts, position, width and end points, but sizing is always
            // LongestAnswer, whatever the source gap used.
            dropdownOnBackgroundQuestion.Gaps = question.Gaps
                .Select(g => new DropdownOnBackground
                {
                    Id = g.Id,
                    Feedback = g.Feedback,
                    Hint = g.Hint,
                    Position = g.Position,
                    Sizing = GapSizing.LongestAnswer,
                    Width = g.Width,
                    EndPoints = g.EndPoints
                })
                .ToArray();

            // A null initial value becomes an empty string; any other value, markup included, is
            // copied unchanged.
            dropdownOnBackgroundQuestion.InitialInteractions = question.InitialInteractions
                .Select(ii => new Interactions.GapInteraction
                {
                    GapId = ii.GapId,
                    Id = ii.Id,
                    Correct = ii.Correct,
                    Score = ii.Score,
                    Feedback = ii.Feedback,
                    Value = ii.Value ?? ""
                })
                .ToArray();

            // Only values that are exactly the empty string are dropped. For solution values "a",
            // "" and null, two entries remain, because null does not equal "".
            dropdownOnBackgroundQuestion.SolutionInteractions = question.SolutionInteractions
                .Where(si => si.Value != "")
                .Select(si => new Interactions.GapInteraction
                {
                    GapId = si.GapId,
                    Id = si.Id,
                    Correct = si.Correct,
                    Score = si.Score,
                    Feedback = si.Feedback,
                    Value = si.Value
                })
                .ToArray();

            return dropdownOnBackgroundQuestion;
        }

        /// <summary>
        /// Follows ConvertGapsOnBackground step for step, except for the solution filter below.
        /// </summary>
        public DropdownOnBackgroundQuestion ConvertDragAndDropText(DragAndDropOnBackgroundQuestion question)
        {
            var dropdownOnBackgroundQuestion = ConvertToQuestion<DropdownOnBackgroundQuestion, Interactions.GapInteraction>(question, ItemType.DropdownTextOnBackground, false);

            dropdownOnBackgroundQuestion.Background = question.Background;
            dropdownOnBackgroundQuestion.ShowLines = question.ShowLines;
            dropdownOnBackgroundQuestion.LineEndpointType = question.LineEndpointType;

            dropdownOnBackgroundQuestion.Gaps = question.Gaps
                .Select(g => new DropdownOnBackground
                {
                    Id = g.Id,
                    Feedback = g.Feedback,
                    Hint = g.Hint,
                    Position = g.Position,
                    Sizing = GapSizing.LongestAnswer,
                    Width = g.Width,
                    EndPoints = g.EndPoints
                })
                .ToArray();

            dropdownOnBackgroundQuestion.InitialInteractions = question.InitialInteractions
                .Select(ii => new Interactions.GapInteraction
                {
                    GapId = ii.GapId,
                    Id = ii.Id,
                    Correct = ii.Correct,
                    Score = ii.Score,
                    Feedback = ii.Feedback,
                    Value = ii.Value ?? ""
                })
                .ToArray();

            // Solutions with DragId -1 are dropped, and the rest keep the Value stored on the
            // interaction; it is not looked up in Drags. DragIds 4, -1 and 7 give two gap
            // interactions.
            dropdownOnBackgroundQuestion.SolutionInteractions = question.SolutionInteractions
                .Where(si => si.DragId != -1)
                .Select(si => new Interactions.GapInteraction
                {
                    GapId = si.GapId,
                    Id = si.Id,
                    Correct = si.Correct,
                    Score = si.Score,
                    Feedback = si.Feedback,
                    Value = si.Value
                })
                .ToArray();

            return dropdownOnBackgroundQuestion;
        }
    }
}
