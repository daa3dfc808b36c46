/*
 * Converts drag-and-drop, fill-gaps, verb-conjugation and open questions into a dropdown-in-text
 * question. Gaps are rebuilt as Dropdown parts that keep the layout, Id, hint and feedback.
 * Interactions are either copied from the source or mapped from drag interactions. For the three
 * gapped sources, the solutions are then narrowed so that each gap keeps one correct answer while
 * every incorrect one stays. Open questions go through the base inline-gaps conversion with
 * shuffling switched off.
 */
using System.Linq;

using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Behaviors;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.ItemParts;
using MinoDex.Model.Item.Items;

namespace MinoDex.Model.Item.Converters
{
    public class DropdownInTextConverter : BaseInlineGapsQuestionConverter, IDropdownInTextConverter
    {
        /// <summary>
        /// Branches on source.Type, so the cast in each branch depends on Type matching the class;
        /// unmatched types use the generic conversion with the flag set to true.
        /// </summary>
        public DropdownInTextQuestion ConvertToDropdownInText(Items.Item source)
        {
            if (source.Type == ItemType.DragDropInText)
                return ConvertDragAndDropInText(source as DragAndDropInTextQuestion);
            if (source.Type == ItemType.FillGaps)
                return ConvertFillGaps(source as FillGapsQuestion);
            if (source.Type == ItemType.OpenQuestion)
                return ConvertOpenQuestion(source as OpenQuestion);
            if (source.Type == ItemType.VerbConjugation)
                return ConvertVerbConjugation(source as VerbConjugationQuestion);
            return ConvertToQuestion<DropdownInTextQuestion, GapInteraction>(source, ItemType.DropdownInText, true);
        }

        private DropdownInTextQuestion ConvertDragAndDropInText(DragAndDropInTextQuestion question)
        {
            var convert = ConvertToQuestion<DropdownInTextQuestion, GapInteraction>(question, ItemType.DropdownInText, false);

            convert.Texts = question.Texts;

            // Assigns an empty array back to the source when Gaps is null, changing the source
            // question.
            question.Gaps ??= new TargetInline[0];
            convert.Gaps = question.Gaps.Select(x => new Dropdown
            {
                Index = x.Index,
                FontSize = x.FontSize,
                FontWeight = x.FontWeight,
                FontStyle = x.FontStyle,
                Id = x.Id,
                Hint = x.Hint,
                Feedback = x.Feedback
            }).ToArray();

            question.InitialInteractions ??= new DragInteraction[0];
            // Empty or null values become "", the reverse of the drag converter, which uses null.
            // DragId has no counterpart in GapInteraction and is dropped.
            convert.InitialInteractions = question.InitialInteractions.Select(x => new GapInteraction
            {
                GapId = x.GapId,
                Value = string.IsNullOrEmpty(x.Value) ? "" : x.Value,
                Guid = x.Guid,
                Id = x.Id,
                Correct = x.Correct,
                Score = x.Score,
                Feedback = x.Feedback
            }).ToArray();

            question.SolutionInteractions ??= new DragInteraction[0];
            convert.SolutionInteractions = question.SolutionInteractions.Select(x => new GapInteraction
            {
                GapId = x.GapId,
                Value = string.IsNullOrEmpty(x.Value) ? "" : x.Value,
                Guid = x.Guid,
                Id = x.Id,
                Correct = x.Correct,
                Score = x.Score,
                Feedback = x.Feedback
            }).ToArray();

            convert.SolutionInteractions = KeepBestCorrectSolutionInteractionPerGap(convert.SolutionInteractions);

            return convert;
        }

        private DropdownInTextQuestion ConvertFillGaps(FillGapsQuestion question)
        {
            var convert = ConvertToQuestion<DropdownInTextQuestion, GapInteraction>(question, ItemType.DropdownInText, false);

            convert.Texts = question.Texts;
            question.Gaps ??= new TextGap[0];
            convert.Gaps = question.Gaps.Select(x => new Dropdown
            {
                Index = x.Index,
                FontSize = x.FontSize,
                FontWeight = x.FontWeight,
                FontStyle = x.FontStyle,
                Id = x.Id,
                Hint = x.Hint,
                Feedback = x.Feedback
            }).ToArray();

            // Assigns the same array object, so the result and the source share the initial
            // interactions; unlike the other arrays, a null here is not replaced.
            convert.InitialInteractions = question.InitialInteractions;
            question.SolutionInteractions ??= new GapInteraction[0];
            // The filter on the next line builds a new array, so the source's solution array is
            // left as it was.
            convert.SolutionInteractions = question.SolutionInteractions;
            convert.SolutionInteractions = KeepBestCorrectSolutionInteractionPerGap(convert.SolutionInteractions);

            return convert;
        }

        private DropdownInTextQuestion ConvertVerbConjugation(VerbConjugationQuestion question)
        {
            var convert = ConvertToQuestion<DropdownInTextQuestion, GapInteraction>(question, ItemType.DropdownInText, false);

            convert.Texts = question.Texts;
            question.Gaps ??= new VerbConjugationGap[0];
            convert.Gaps = question.Gaps.Select(x => new Dropdown
            {
                Index = x.Index,
                FontSize = x.FontSize,
                FontWeight = x.FontWeight,
                FontStyle = x.FontStyle,
                Id = x.Id,
                Hint = x.Hint,
                Feedback = x.Feedback
            }).ToArray();

            convert.InitialInteractions = question.InitialInteractions;
            question.SolutionInteractions ??= new GapInteraction[0];
            convert.SolutionInteractions = question.SolutionInteractions;

            convert.SolutionInteractions = KeepBestCorrectSolutionInteractionPerGap(convert.SolutionInteractions);

            return convert;
        }

        private DropdownInTextQuestion ConvertOpenQuestion(OpenQuestion question)
        {
            var result = ConvertToInlineGapsQuestion<DropdownInTextQuestion, Dropdown, GapInteraction>(question);

            // Set after the base conversion, so it overrides whatever Shuffle value that
            // conversion produced.
            result.Shuffle = false;

            return result;
        }

        /// <summary>
        /// Groups the correct interactions by GapId and takes the highest Score in each group; on a
        /// tie, the stable ordering keeps the earliest one. Groups appear in the order their GapId
        /// first occurs. Every incorrect interaction is appended afterwards. For gap 1 correct with
        /// scores 2 and 5, gap 2 correct with score 3, and one incorrect x, the result is gap1/5,
        /// gap2/3, x.
        /// </summary>
        private GapInteraction[] KeepBestCorrectSolutionInteractionPerGap(GapInteraction[] interactions)
        {
            return interactions
                .Where(si => si.Correct)
                .GroupBy(x => x.GapId, x => x, (gapId, solutions) => solutions.OrderByDescending(si => si.Score).First())
                .Concat(interactions.Where(si => !si.Correct))
                .ToArray();
        }
    }
}
