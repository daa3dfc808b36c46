/*
 * Builds a fill-gaps-on-background question from another item. Drag-and-drop-text and dropdown
 * sources on a background take private paths. Each path begins with the shared generic conversion,
 * then copies the background, line settings and gaps (keeping each gap's sizing), and rebuilds
 * both interaction lists with their values passed through HTML stripping and decoding. Anything
 * else uses the generic conversion alone. The drag-and-drop path fills each solution value from
 * the matching drag's text and writes it back into the source question before copying.
 */
using System.Linq;
using System.Text.RegularExpressions;
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Behaviors;
using MinoDex.Model.Item.Enums;
using MinoDex.Model.Item.Items;
using MinoDex.Model.Item.Utilities;

namespace MinoDex.Model.Item.Converters
{
    public class FillGapsOnBackgroundQuestionConverter : QuestionConverter, IFillGapsOnBackgroundQuestionConverter
    {
        public FillGapsOnBackgroundQuestion ConvertToFillGapsOnBackgroundQuestion(Items.Item source, ItemType type)
        {
            // The source's Type value must match its runtime class, because the as-cast otherwise
            // yields null and the private method reads it at once.
            if (source.Type == ItemType.DragDropTextOnBackground
                    && type == ItemType.GapsOnBackground)
            {
                return ConvertDragAndDropText(source as DragAndDropOnBackgroundQuestion);
            }

            if (source.Type == ItemType.DropdownTextOnBackground
                    && type == ItemType.GapsOnBackground)
            {
                return ConvertDropdownOnBackground(source as DropdownOnBackgroundQuestion);
            }

            return ConvertToQuestion<FillGapsOnBackgroundQuestion, Interactions.GapInteraction>(source, type, true);
        }

        private FillGapsOnBackgroundQuestion ConvertDropdownOnBackground(DropdownOnBackgroundQuestion question)
        {
            var convertedQuestion = ConvertToQuestion<FillGapsOnBackgroundQuestion, Interactions.GapInteraction>(question, ItemType.GapsOnBackground, false);

            convertedQuestion.Background = question.Background;
            convertedQuestion.ShowLines = question.ShowLines;
            convertedQuestion.LineEndpointType = question.LineEndpointType;

            // Unlike the dropdown converter, each gap keeps its source sizing.
            convertedQuestion.Gaps = question.Gaps
                .Select(x => new ItemParts.TextGapOnBackground
                {
                    Id = x.Id,
                    Feedback = x.Feedback,
                    Hint = x.Hint,
                    Position = x.Position,
                    Sizing = x.Sizing,
                    Width = x.Width,
                    EndPoints = x.EndPoints
                })
                .ToArray();

            // A null value becomes an empty string before stripping, so
            // HtmlUtil.StripAndDecodeHTML never receives null here.
            convertedQuestion.InitialInteractions = question.InitialInteractions
                .Select(x => new Interactions.GapInteraction
                {
                    GapId = x.GapId,
                    Id = x.Id,
                    Correct = x.Correct,
                    Score = x.Score,
                    Feedback = x.Feedback,
                    Value = HtmlUtil.StripAndDecodeHTML(x.Value ?? "")
                })
                .ToArray();

            // All solution entries are kept, with no filter on empty values. Each value goes
            // through the same null-to-empty and stripping steps.
            convertedQuestion.SolutionInteractions = question.SolutionInteractions
                .Select(x => new Interactions.GapInteraction
                {
                    GapId = x.GapId,
                    Id = x.Id,
                    Correct = x.Correct,
                    Score = x.Score,
                    Feedback = x.Feedback,
                    Value = HtmlUtil.StripAndDecodeHTML(x.Value ?? "")
                })
                .ToArray();

            return convertedQuestion;
        }

        private FillGapsOnBackgroundQuestion ConvertDragAndDropText(DragAndDropOnBackgroundQuestion questionToConvert)
        {
            var question = ConvertToQuestion<FillGapsOnBackgroundQuestion, Interactions.GapInteraction>(questionToConvert, ItemType.GapsOnBackground, false);

            question.Background = questionToConvert.Background;
            question.ShowLines = questionToConvert.ShowLines;
            question.LineEndpointType = questionToConvert.LineEndpointType;

            question.Gaps = questionToConvert.Gaps
                .Select(g => new ItemParts.TextGapOnBackground
                {
                    Id = g.Id,
                    Feedback = g.Feedback,
                    Hint = g.Hint,
                    Position = g.Position,
                    Sizing = g.Sizing,
                    Width = g.Width,
                    EndPoints = g.EndPoints
                })
                .ToArray();

            question.InitialInteractions = questionToConvert.InitialInteractions
                .Select(ii => new Interactions.GapInteraction
                {
                    GapId = ii.GapId,
                    Id = ii.Id,
                    Correct = ii.Correct,
                    Score = ii.Score,
                    Feedback = ii.Feedback,
                    Value = (ii.Value != null) ? HtmlUtil.StripAndDecodeHTML(ii.Value) : ""
                })
                .ToArray();

            // The lazy match runs from an opening mjx-container tag to the first closing tag after
            // it, so two blocks separated by text are removed separately and the text between them
            // stays. Without RegexOptions.Singleline the dot does not cross line breaks, so a
            // block spanning lines is not matched.
            Regex mathjaxInitialblockRegex = new Regex("<mjx-container.*?<\\/mjx-container>");
            for (var i = 0; i < questionToConvert.SolutionInteractions.Length; i++)
            {
                // Takes the first drag whose Id equals the solution's DragId. A missing drag or a
                // null Value leaves valueAttribute null.
                var dragId = questionToConvert.SolutionInteractions[i].DragId;
                var valueAttribute = questionToConvert.Drags.Where(d => d.Id == dragId).FirstOrDefault()?.Value;

                if (!string.IsNullOrEmpty(valueAttribute))
                {
                    valueAttribute = mathjaxInitialblockRegex.Replace(valueAttribute, string.Empty);
                }

                // A DragId of -1 gives an empty value even when a drag with Id -1 exists, and so
                // does a missing drag or a null value. For DragId 3, where drag 3 holds markup
                // plus a MathJax block, the block is cut first and the remaining text is then
                // stripped and decoded.
                var value = (dragId != -1 && valueAttribute != null) ? HtmlUtil.StripAndDecodeHTML(valueAttribute) : "";
                // This writes into the source question's own solution interactions, so the
                // caller's drag-and-drop item changes during conversion. The copy below reads
                // these new values.
                questionToConvert.SolutionInteractions[i].Value = value;
            }

            question.SolutionInteractions = questionToConvert.SolutionInteractions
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

            return question;
        }
    }
}
