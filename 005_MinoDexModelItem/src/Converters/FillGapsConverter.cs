/*
 * Turns an item of another question type into a fill-gaps question. ConvertToFillGaps picks a
 * mapping by the source's Type. Drag-and-drop-in-text, dropdown-in-text and verb-conjugation items
 * have their texts copied and each gap rebuilt as a TextGap. An open question goes through the
 * inherited inline-gaps conversion, and every other type gets the inherited generic question
 * conversion. Interaction values from the two in-text types pass through StripPTags to drop a
 * wrapping paragraph tag. Several paths write back into the source, replacing null gap or
 * interaction arrays with empty ones, so the source is changed by conversion.
 */
using System.Linq;
using System.Text.RegularExpressions;
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Factories;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.ItemParts;
using MinoDex.Model.Item.Items;

namespace MinoDex.Model.Item.Converters
{
    public class FillGapsConverter : BaseInlineGapsQuestionConverter, IFillGapsConverter
    {
        /// <summary>
        /// The source is cast with as to the class that matches its Type, so the Type value alone
        /// decides which mapping runs.
        /// </summary>
        public FillGapsQuestion ConvertToFillGaps(Items.Item source)
        {
            switch (source.Type)
            {
                case ItemType.DragDropInText:
                    return ConvertDragAndDropInText(source as DragAndDropInTextQuestion);
                case ItemType.DropdownInText:
                    return ConvertDropdownInText(source as DropdownInTextQuestion);
                case ItemType.OpenQuestion:
                    return ConvertOpenQuestion(source as OpenQuestion);
                case ItemType.VerbConjugation:
                    return ConvertVerbConjugation(source as VerbConjugationQuestion);
                default:
                    return ConvertToQuestion<FillGapsQuestion, GapInteraction>(source, ItemType.FillGaps);
            }
        }

        private FillGapsQuestion ConvertDragAndDropInText(DragAndDropInTextQuestion question)
        {
            // The base question is built first; its texts, gaps and interactions are then filled
            // in from the source below.
            var item = ConvertToQuestion<FillGapsQuestion, GapInteraction>(question, ItemType.FillGaps, false);
            item.Texts = question.Texts;
            // Assigning the empty array on the source rather than a local keeps the Select below
            // from failing on null, and leaves the source holding the empty array afterwards.
            question.Gaps ??= new TargetInline[] { };
            // Drag-and-drop targets supply only position, formatting, hint and feedback, so the
            // answer-checking options get neutral values: no fixed character count and every
            // ignore flag off.
            item.Gaps = question.Gaps.Select(x => new TextGap
            {
                Index = x.Index,
                FontSize = x.FontSize,
                FontWeight = x.FontWeight,
                FontStyle = x.FontStyle,
                Id = x.Id,
                Hint = x.Hint,
                Feedback = x.Feedback,
                FixedCharacterCount = 0,
                IgnoreCase = false,
                IgnorePunctuation = false,
                IgnoreDiacritics = false,
                IgnoreWhitespace = false
            }).ToArray();
            question.InitialInteractions ??= new DragInteraction[] { };
            // New GapInteraction objects are built here, so unlike the dropdown path the source's
            // drag interactions keep their own values.
            item.InitialInteractions =
                question.InitialInteractions.Select(x => new GapInteraction
                {
                    GapId = x.GapId,
                    Value = string.IsNullOrEmpty(StripPTags(x.Value)) ? "" : StripPTags(x.Value),
                    Guid = x.Guid,
                    Id = x.Id,
                    Correct = x.Correct,
                    Score = x.Score,
                    Feedback = x.Feedback
                }).ToArray();
            question.SolutionInteractions ??= new DragInteraction[] { };
            item.SolutionInteractions =
                question.SolutionInteractions.Select(x => new GapInteraction
                {
                    GapId = x.GapId,
                    Value = string.IsNullOrEmpty(StripPTags(x.Value)) ? "" : StripPTags(x.Value),
                    Guid = x.Guid,
                    Id = x.Id,
                    Correct = x.Correct,
                    Score = x.Score,
                    Feedback = x.Feedback
                }).ToArray();
            return item;
        }

        private FillGapsQuestion ConvertDropdownInText(DropdownInTextQuestion question)
        {
            var item = ConvertToQuestion<FillGapsQuestion, GapInteraction>(question, ItemType.FillGaps, false);
            item.Texts = question.Texts;
            question.Gaps ??= new Dropdown[] { };
            // Only layout, hint and feedback fields carry over from each dropdown; the checking
            // options take the same neutral values as in the drag-and-drop path.
            item.Gaps = question.Gaps.Select(x => new TextGap
            {
                Index = x.Index,
                FontSize = x.FontSize,
                FontWeight = x.FontWeight,
                FontStyle = x.FontStyle,
                Id = x.Id,
                Hint = x.Hint,
                Feedback = x.Feedback,
                FixedCharacterCount = 0,
                IgnoreCase = false,
                IgnorePunctuation = false,
                IgnoreDiacritics = false,
                IgnoreWhitespace = false
            }).ToArray();
            // These arrays are shared with the source rather than copied, so stripping the values
            // below also changes the source interactions. Null arrays become empty ones.
            question.InitialInteractions ??= new GapInteraction[] { };
            question.SolutionInteractions ??= new GapInteraction[] { };
            item.InitialInteractions = question.InitialInteractions;
            item.SolutionInteractions = question.SolutionInteractions;
            // StripPTags returns null for null, so a null value stays null here, whereas the
            // drag-and-drop path turns it into an empty string.
            foreach (var interaction in question.InitialInteractions)
                interaction.Value = StripPTags(interaction.Value);
            foreach (var interaction in question.SolutionInteractions)
                interaction.Value = StripPTags(interaction.Value);
            return item;
        }

        private FillGapsQuestion ConvertOpenQuestion(OpenQuestion question)
        {
            // The inherited inline-gaps conversion produces the TextGap list. The loop then sets
            // every gap's checking options to the neutral values, whatever the conversion gave
            // them.
            var item = ConvertToInlineGapsQuestion<FillGapsQuestion, TextGap, GapInteraction>(question);
            foreach (var textGap in item.Gaps)
            {
                textGap.FixedCharacterCount = 0;
                textGap.IgnoreCase = false;
                textGap.IgnoreDiacritics = false;
                textGap.IgnorePunctuation = false;
                textGap.IgnoreWhitespace = false;
            }

            return item;
        }

        private FillGapsQuestion ConvertVerbConjugation(VerbConjugationQuestion question)
        {
            var item = ConvertToQuestion<FillGapsQuestion, GapInteraction>(question, ItemType.FillGaps, false);
            item.Texts = question.Texts;
            question.Gaps ??= new VerbConjugationGap[] { };
            // Verb-conjugation gaps carry their own checking options, so these are copied across
            // rather than reset as in the other paths.
            item.Gaps = question.Gaps.Select(x => new TextGap
            {
                Index = x.Index,
                FontSize = x.FontSize,
                FontWeight = x.FontWeight,
                FontStyle = x.FontStyle,
                Id = x.Id,
                Hint = x.Hint,
                Feedback = x.Feedback,
                FixedCharacterCount = x.FixedCharacterCount,
                IgnoreCase = x.IgnoreCase,
                IgnorePunctuation = x.IgnorePunctuation,
                IgnoreDiacritics = x.IgnoreDiacritics,
                IgnoreWhitespace = x.IgnoreWhitespace
            }).ToArray();
            // Interactions are passed on as the same arrays, without a null guard or tag
            // stripping. A null array therefore stays null, and the two items share these
            // interactions.
            item.InitialInteractions = question.InitialInteractions;
            item.SolutionInteractions = question.SolutionInteractions;
            return item;
        }

        /// <summary>
        /// Returns the content of a leading &lt;p ...&gt; element closed by &lt;/p&gt;; otherwise
        /// it returns the whole single-line input unchanged. Null input gives null.
        /// </summary>
        private string StripPTags(string input)
        {
            if (input == null) return null;
            // At position 0 the first alternative is tried, then the second, which accepts any
            // single line. So "x<p>y</p>" is returned as is. The greedy .* runs to the last </p>
            // on the line, so "<p>a</p><p>b</p>" gives "a</p><p>b". Input such as "a\nb" matches
            // neither, and the result is an empty string.
            var match = Regex.Match(input, "(?:<p[^>]*>(.*)<\\/p>)|^(?<!<p>)(.*)$");
            // Only one alternative takes part in a match, and a group that did not take part has
            // an empty Value, so the concatenation yields whichever one matched.
            return match.Groups[1].Value + match.Groups[2].Value;
        }
    }
}
