/*
 * Converts several inline-gap item types into a drag-and-drop-in-text question. Each gapped source
 * gets its text, gap layout and per-gap hints and feedback copied. Non-empty answers become drag
 * elements, and every interaction is linked to one of them through DragId. Answers with an empty
 * value all point to one shared drag whose Value is null. Fill-gaps, dropdown and verb-conjugation
 * sources share one generic path; open questions first go through the base inline-gaps conversion
 * and then have their drags built from the solutions.
 */
using System.Collections.Generic;
using System.Linq;

using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Behaviors;
using MinoDex.Model.Item.Enums;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.ItemParts;
using MinoDex.Model.Item.Items;

namespace MinoDex.Model.Item.Converters
{
    public class DragDropInTextConverter : BaseInlineGapsQuestionConverter, IDragDropInTextConverter
    {
        /// <summary>
        /// Dispatches on source.Type rather than the runtime class, so each branch depends on Type
        /// matching the concrete class for the cast to succeed; any other type falls through to the
        /// generic conversion with the flag set to true.
        /// </summary>
        public DragAndDropInTextQuestion ConvertToDragDropInText(Items.Item source)
        {
            if (source.Type == ItemType.FillGaps)
                return ConvertFillGaps(source as FillGapsQuestion);
            if (source.Type == ItemType.DropdownInText)
                return ConvertDropdownInText(source as DropdownInTextQuestion);
            if (source.Type == ItemType.OpenQuestion)
                return ConvertOpenQuestion(source as OpenQuestion);
            if (source.Type == ItemType.VerbConjugation)
                return ConvertVerbConjugation(source as VerbConjugationQuestion);

            return ConvertToQuestion<DragAndDropInTextQuestion, DragInteraction>(source, ItemType.DragDropInText, true);
        }

        private DragAndDropInTextQuestion ConvertFillGaps(FillGapsQuestion question)
        {
            return ConvertInlineGapsQuestion<FillGapsQuestion, TextGap>(question);
        }

        private DragAndDropInTextQuestion ConvertVerbConjugation(VerbConjugationQuestion question)
        {
            return ConvertInlineGapsQuestion<VerbConjugationQuestion, VerbConjugationGap>(question);
        }

        private DragAndDropInTextQuestion ConvertDropdownInText(DropdownInTextQuestion question)
        {
            return ConvertInlineGapsQuestion<DropdownInTextQuestion, Dropdown>(question);
        }

        /// <summary>
        /// Shared by every gapped source; the constraints guarantee Texts, Gaps,
        /// SolutionInteractions and InitialInteractions of GapInteraction exist on the source.
        /// </summary>
        private DragAndDropInTextQuestion ConvertInlineGapsQuestion<TGapsQuestion, TGap>(TGapsQuestion question)
            where TGapsQuestion : GapsQuestion<TGap, GapInteraction>, IInlineQuestion
            where TGap : Gap
        {
            var convert = ConvertToQuestion<DragAndDropInTextQuestion, DragInteraction>(question,
                ItemType.DragDropInText, false);

            convert.Texts = question.Texts;

            // Writes an empty array back onto the source when it is null, so the source object
            // itself is modified, not only the result.
            question.Gaps ??= new TGap[0];
            convert.Gaps = question.Gaps.Select(x => new TargetInline
            {
                Index = x.Index,
                FontSize = x.FontSize,
                FontWeight = x.FontWeight,
                FontStyle = x.FontStyle,
                Id = x.Id,
                Hint = x.Hint,
                Feedback = x.Feedback
            }).ToArray();

            question.SolutionInteractions ??= new GapInteraction[0];
            // Each drag takes its Id from the solution interaction it came from, which is what
            // lets the interactions below use their own Id as DragId.
            convert.Drags = question.SolutionInteractions
                .Select(x => new Drag {Id = x.Id, Value = x.Value, Type = ElementType.Text}).Where(x => !string.IsNullOrEmpty(x.Value))
                .ToArray();

            // The blank drag gets an Id one above the highest kept drag Id, or 0 when none were
            // kept; for drags with Ids 3 and 5 it gets 6.
            var emptyDragId = convert.Drags.Count() > 0 ? convert.Drags.Max(x => x.Id) + 1 : 0;
            var updatedDrags = convert.Drags.ToList();
            // A Value of null marks the blank drag, which stands for every empty answer.
            updatedDrags.Add(new Drag {Id = emptyDragId, Type = ElementType.Text, Value = null});
            convert.Drags = updatedDrags.ToArray();

            question.InitialInteractions ??= new GapInteraction[0];
            // Empty answers are normalised to null and pointed at the blank drag; the rest point
            // at the drag with their own Id.
            convert.InitialInteractions = question.InitialInteractions.Select(x => new DragInteraction
            {
                GapId = x.GapId,
                Value = string.IsNullOrEmpty(x.Value) ? null : x.Value,
                Guid = x.Guid,
                Id = x.Id,
                Correct = x.Correct,
                Score = x.Score,
                Feedback = x.Feedback,
                DragId = string.IsNullOrEmpty(x.Value) ? emptyDragId : x.Id
            }).ToArray();

            convert.SolutionInteractions = question.SolutionInteractions.Select(x => new DragInteraction
            {
                GapId = x.GapId,
                Value = string.IsNullOrEmpty(x.Value) ? null : x.Value,
                Guid = x.Guid,
                Id = x.Id,
                Correct = x.Correct,
                Score = x.Score,
                Feedback = x.Feedback,
                DragId = string.IsNullOrEmpty(x.Value) ? emptyDragId : x.Id
            }).ToArray();

            return convert;
        }

        private DragAndDropInTextQuestion ConvertOpenQuestion(OpenQuestion question)
        {
            // The base conversion supplies gaps and interactions, and Drags is then rebuilt from
            // the solution interactions, which are changed in place.
            var result = ConvertToInlineGapsQuestion<DragAndDropInTextQuestion, TargetInline, DragInteraction>(question);

            var sharedDrags = new List<Drag>();
            // Stays -1 until the first empty-valued solution is seen; that solution's Id then
            // becomes the Id of the one shared blank drag.
            var sharedDragId = -1;
            // With solutions 1 "cat", 2 "" and 3 "", this builds drags 1 "cat" and 2 null, and
            // gives interactions 2 and 3 DragId 2.
            foreach (var solutionInteraction in result.SolutionInteractions)
            {
                if (string.IsNullOrEmpty(solutionInteraction.Value))
                {
                    if (sharedDragId < 0)
                    {
                        sharedDrags.Add(new Drag
                        {
                            Id = solutionInteraction.Id,
                            Value = null,
                            Type = ElementType.Text
                        });
                        sharedDragId = solutionInteraction.Id;
                    }

                    solutionInteraction.DragId = sharedDragId;
                    solutionInteraction.Value = null;
                }
                else
                {
                    sharedDrags.Add(new Drag
                    {
                        Id = solutionInteraction.Id,
                        Value = solutionInteraction.Value,
                        Type = ElementType.Text
                    });

                    solutionInteraction.DragId = solutionInteraction.Id;
                }
            }

            // Every initial interaction is reset to the shared blank drag, or to -1 when no
            // solution was empty.
            foreach (var initialInteraction in result.InitialInteractions)
            {
                initialInteraction.DragId = sharedDragId;
                initialInteraction.Value = null;
            }

            result.Drags = sharedDrags.ToArray();

            result.InfinitePiles = false;

            return result;
        }
    }
}
