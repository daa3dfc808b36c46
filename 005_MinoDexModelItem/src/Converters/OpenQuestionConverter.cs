/*
 * Turns items into open questions. Fill gaps, drag-drop in text, dropdown in text and verb
 * conjugation items are rebuilt by ConvertInlineGapsQuestion. It merges their text fragments and
 * correct gap answers into one model answer and turns each correct gap answer into a single
 * keyword. Every other type goes through the shared ConvertToQuestion, with interactions reset to
 * defaults.
 */
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Behaviors;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.Items;
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace MinoDex.Model.Item.Converters
{
    public class OpenQuestionConverter : QuestionConverter, IOpenQuestionConverter
    {
        public OpenQuestion ConvertToOpenQuestion(Items.Item source)
        {
            OpenQuestion result;
            // Each branch casts with as, so the item's Type must match its runtime class, or the
            // cast yields null.
            if (source.Type == ItemType.FillGaps)
            {
                result = ConvertInlineGapsQuestion<FillGapsQuestion, ItemParts.TextGap, GapInteraction>(source as FillGapsQuestion);
            }
            else if (source.Type == ItemType.DragDropInText)
            {
                result = ConvertInlineGapsQuestion<DragAndDropInTextQuestion, ItemParts.TargetInline, DragInteraction>(source as DragAndDropInTextQuestion);
            }
            else if (source.Type == ItemType.DropdownInText)
            {
                result = ConvertInlineGapsQuestion<DropdownInTextQuestion, ItemParts.Dropdown, GapInteraction>(source as DropdownInTextQuestion);
            }
            else if (source.Type == ItemType.VerbConjugation)
            {
                result = ConvertInlineGapsQuestion<VerbConjugationQuestion, ItemParts.VerbConjugationGap, GapInteraction>(source as VerbConjugationQuestion);
            }
            else
            {
                result = ConvertToQuestion<OpenQuestion, TextInteraction>(source, ItemType.OpenQuestion, true);
            }
            return result;
        }

        private OpenQuestion ConvertInlineGapsQuestion<TInlineGapsQuestion, TGap, TGapInteraction>(TInlineGapsQuestion question) where TInlineGapsQuestion : GapsQuestion<TGap, TGapInteraction>, IGapsQuestion<TGap>, IInlineQuestion
            where TGap : ItemParts.Gap, Behaviors.IInline
            where TGapInteraction : GapInteraction
        {
            // The flag is false here because the solution and initial interaction arrays are
            // overwritten at the end of this method anyway.
            var targetItem = ConvertToQuestion<OpenQuestion, TextInteraction>(question, ItemType.OpenQuestion, false);

            // Keyword and negation settings start empty; only SingleKeywords is filled later in
            // this method.
            targetItem.BonusKeywords = new KeywordInteractionBonus[0];
            targetItem.AndKeywords = new KeywordInteractionAnd[0];
            targetItem.Negations = new ItemParts.Negation[0];
            targetItem.UseNegations = false;
            targetItem.LimitType = Enums.CountLimitType.None;
            targetItem.MaxInputCount = 300;

            targetItem.Language = Language.Undefined;
            targetItem.TextDirection = TextDirection.LeftToRight;

            var openQuestionText = "";

            // Walks every index from 0 to the highest Index found in Gaps or Texts. The -1
            // defaults make an item with no gaps and no texts give an empty answer text. Example:
            // text 0 "The ", gap 1 answered "sky" and text 2 " is blue" give "The sky is blue".
            for (int i = 0; i <= Math.Max(question.Gaps.DefaultIfEmpty<ItemParts.Gap>(new ItemParts.Gap { Index = -1 }).Max(g => g.Index), question.Texts.DefaultIfEmpty(new General.Text { Index = -1 }).Max(t => t.Index)); i++)
            {
                //find content
                string itemContent = null;

                var gap = question.Gaps.FirstOrDefault(g => g.Index == i);

                if (gap != null)
                {
                    //find correct Gap Interaction value by gapId
                    var gapInteraction = question.SolutionInteractions.FirstOrDefault(si => si.GapId == gap.Id && si.Correct && !string.IsNullOrEmpty(si.Value));
                    // Only the first matching answer goes into the model text, while the keyword
                    // loop below takes every correct answer.
                    itemContent = gapInteraction?.Value;
                }

                // A gap with no correct, non-empty answer falls back to a text with the same
                // index, and an index with neither adds nothing.
                if (itemContent == null)
                {
                    var text = question.Texts.FirstOrDefault(t => t.Index == i);
                    itemContent = text?.Value;
                }

                if (itemContent != null)
                {
                    // Values are appended raw, without StripPTags, unlike the keyword values.
                    openQuestionText += itemContent;
                }
            }

            //single keywords
            var singleKeywords = new System.Collections.Generic.List<KeywordInteractionSingle>();
            // Ids run from 0 across all gaps rather than per gap, so two gaps with two correct
            // answers each give ids 0 to 3.
            int interactionId = 0;
            foreach (var gap in question.Gaps)
            {
                foreach (var gapInteraction in question.SolutionInteractions.Where(si => si.GapId == gap.Id && si.Correct && !string.IsNullOrEmpty(si.Value)).ToList())
                {
                    // Feedback is the answer's own, or the gap's feedback when that is empty;
                    // Correct is fixed to true because only correct answers are selected.
                    singleKeywords.Add(new KeywordInteractionSingle
                    {
                        Value = StripPTags(gapInteraction.Value),
                        Score = gapInteraction.Score,
                        Feedback = string.IsNullOrEmpty(gapInteraction.Feedback) ? gap.Feedback : gapInteraction.Feedback,
                        Correct = true,
                        Id = interactionId
                    });
                    interactionId++;
                }
            }

            targetItem.SingleKeywords = singleKeywords.ToArray();

            // The whole merged text becomes the one solution interaction, and the initial
            // interaction carries no value.
            targetItem.SolutionInteractions = new[] { new TextInteraction { Correct = true, Score = 0, Value = openQuestionText, Id = 0 } };
            targetItem.InitialInteractions = new[] { new TextInteraction { Correct = false, Score = 0, Id = 0 } };

            return targetItem;
        }

        /// <summary>
        /// Removes a wrapping paragraph tag pair: "&lt;p&gt;cat&lt;/p&gt;" gives "cat", plain "cat"
        /// matches the second alternative and is returned as is, and null stays null. The first
        /// alternative is greedy, so "&lt;p&gt;a&lt;/p&gt;&lt;p&gt;b&lt;/p&gt;" gives
        /// "a&lt;/p&gt;&lt;p&gt;b".
        /// </summary>
        private string StripPTags(string input)
        {
            if (input == null)
            {
                return null;
            }

            var match = Regex.Match(input, @"(?:<p[^>]*>(.*)<\/p>)|^(?<!<p>)(.*)$");
            // Only one alternative takes part in a match, so joining both groups yields whichever
            // capture succeeded.
            return match.Groups[1].Value + match.Groups[2].Value;
        }
    }
}
