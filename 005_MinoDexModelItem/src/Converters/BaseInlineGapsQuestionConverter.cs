/*
 * Converts an open question into an inline gaps question, either the fill-gaps kind or another
 * kind picked by the generic target type. The public entry checks the item type and hands open
 * questions to the private converter. That converter builds one of three shapes. With no keywords
 * it makes plain text and no gaps. With an empty model answer it makes gaps only. Otherwise it
 * splits the model answer into alternating text and gap pieces around each keyword the answer
 * contains. Keywords are expanded by CreateAllAlternativesOfKeyword, which turns bracketed slash
 * lists into one value per option, and each gap gets one initial interaction plus a run of
 * solution interactions that starts with a wrong-answer entry.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item;
using MinoDex.Model.Item.General;
using MinoDex.Model.Item.Items;
using MinoDex.Model.Item.Behaviors;
using MinoDex.Model.Item.ItemParts;
using MinoDex.Model.Item.Enums;
using MinoDex.Model.Item.Interactions;

namespace MinoDex.Model.Item.Converters
{
    public class BaseInlineGapsQuestionConverter : QuestionConverter
    {
        /// <summary>
        /// Needs to be generic, because generic collections can not be casted to base types.
        /// One source should yield one of multiple inline gaps question types.
        /// </summary>
        /// <exception cref="Exception"></exception>
        public TInlineGapsQuestion ConvertToInlineGapsQuestion<TInlineGapsQuestion, TGap, TGapInteraction>(
            Item.Items.Item source)
            where TInlineGapsQuestion : GapsQuestion<TGap, TGapInteraction>, IGapsQuestion<TGap>, IInlineQuestion, new()
            where TGap : Gap, IInline, new()
            where TGapInteraction : GapInteraction, new()
        {
            TInlineGapsQuestion target;
            // Only open questions can be converted; every other item type throws, so callers have
            // to check the type first.
            if (source.Type == ItemType.OpenQuestion)
            {
                target = ConvertOpenQuestion<TInlineGapsQuestion, TGap, TGapInteraction>(source as OpenQuestion);
            }
            else
            {
                throw new Exception("There is no generic conversion to an inline gaps question for the given question type.");
            }
            return target;
        }

        /// <summary>
        /// Possible target types are :
        /// FillGapsQuestion
        /// SelectGapQuestion
        /// </summary>
        private TInlineGapsQuestion ConvertOpenQuestion<TInlineGapsQuestion, TGap, TGapInteraction>(OpenQuestion question)
            where TInlineGapsQuestion : GapsQuestion<TGap, TGapInteraction>, IGapsQuestion<TGap>, IInlineQuestion, new()
            where TGap : Gap, IInline, new()
            where TGapInteraction : GapInteraction, new()
        {
            // The shared base conversion is called with ItemType.FillGaps for every target type;
            // Texts, Gaps and both interaction arrays are then replaced in each branch below.
            TInlineGapsQuestion target = ConvertToQuestion<TInlineGapsQuestion, TGapInteraction>(question, ItemType.FillGaps);
            // With no single, and, or bonus keywords, the whole model answer becomes one text and
            // the question has no gaps or interactions; the model answer is read from the first
            // solution interaction, which must exist.
            if (question.AndKeywords.Length == 0 && question.SingleKeywords.Length == 0 && question.BonusKeywords.Length == 0)
            {
                target.Texts = new[]
                {
                    new Text { Value = question.SolutionInteractions[0].Value, Index = 0 }
                };
                target.Gaps = new TGap[0];
                target.SolutionInteractions = new TGapInteraction[0];
                target.InitialInteractions = new TGapInteraction[0];
            }
            else if (string.IsNullOrEmpty(question.SolutionInteractions[0].Value))
            {
                // Here, the keywords are just one after another => add gaps for everything
                List<TGap> gaps = new List<TGap>();
                List<TGapInteraction> solutionInteractions = new List<TGapInteraction>();
                List<TGapInteraction> initialInteractions = new List<TGapInteraction>();
                int gapIndex = 0;
                // Gap ids and interaction ids count separately: each gap gets one wrong-answer
                // interaction plus one per accepted alternative, so interactionId runs ahead of
                // gapIndex.
                int interactionId = 0;

                // Without a model answer there is nothing to place around the gaps, so the
                // question has no texts. Only single keywords marked correct become gaps, in
                // keyword order, while and and bonus keywords only decide which branch runs.
                target.Texts = new Text[0];
                foreach (KeywordInteractionSingle sk in question.SingleKeywords.Where(sk => sk.Correct == true))
                {
                    // Gap Id and Index are both the running gapIndex, so gaps here are numbered 0,
                    // 1, 2 with no text slots between them.
                    gaps.Add(new TGap
                    {
                        Index = gapIndex,
                        FontSize = (uint)question.FontSize,
                        FontWeight = FontWeight.Normal,
                        FontStyle = FontStyle.Normal,
                        Id = gapIndex,
                        Hint = "",
                        Feedback = sk.Feedback
                    });
                    // The initial interaction is an empty, zero-score answer whose Id equals its
                    // gap's Id.
                    initialInteractions.Add(new TGapInteraction
                    {
                        Id = gapIndex,
                        Correct = false,
                        GapId = gapIndex,
                        Score = 0,
                        Value = ""
                    });
                    // The first solution interaction of every gap is an empty, incorrect entry
                    // scored with DefaultInteractionWrongScore.
                    solutionInteractions.Add(new TGapInteraction
                    {
                        Id = interactionId,
                        Correct = false,
                        GapId = gapIndex,
                        Score = question.DefaultInteractionWrongScore,
                        Value = ""
                    });
                    ++interactionId;
                    // Fill-gaps targets accept every expanded alternative. For example, keyword
                    // 'a[b/c]d' on the first gap yields ids 0 (wrong), 1 'abd' and 2 'acd', and
                    // the next gap's wrong entry gets id 3.
                    if (typeof(TInlineGapsQuestion) == typeof(FillGapsQuestion))
                    {
                        foreach (var keywordInteraction in CreateAllAlternativesOfKeyword(sk))
                        {
                            solutionInteractions.Add(new TGapInteraction
                            {
                                Id = interactionId,
                                Correct = keywordInteraction.Correct,
                                GapId = gapIndex,
                                Score = keywordInteraction.Score,
                                Value = keywordInteraction.Value
                            });
                            ++interactionId;
                        }
                    }
                    else
                    {
                        // Any other target type gets only the first expanded alternative, which
                        // for 'a[b/c]d' is 'abd'.
                        var firstCorrectAlternative = CreateAllAlternativesOfKeyword(sk).First();
                        solutionInteractions.Add(new TGapInteraction
                        {
                            Id = interactionId,
                            Correct = firstCorrectAlternative.Correct,
                            GapId = gapIndex,
                            Score = firstCorrectAlternative.Score,
                            Value = firstCorrectAlternative.Value
                        });
                        ++interactionId;
                    }
                    ++gapIndex;
                }
                target.Gaps = gaps.ToArray();
                target.SolutionInteractions = solutionInteractions.ToArray();
                target.InitialInteractions = initialInteractions.ToArray();
            }
            else
            {
                // Cut the hints out of the solution interaction text, create gaps, reconstruct InitialInteractions and SolutionInteractions
                // Keywords that are assigned to one gap only
                var keywordsInModelAnswer = question.SingleKeywords
                    .SelectMany(sk => CreateAllAlternativesOfKeyword(sk))
                    .Where(sk => (question.SolutionInteractions[0].Value.ToLowerInvariant().Contains(sk.Value.ToLowerInvariant()))).ToList();
                // keywordsInModelAnswer holds every expanded alternative of every single keyword,
                // correct or not, whose value occurs case-insensitively in the model answer. It is
                // ordered by keyword and then by alternative.
                List<Text> texts = new List<Text>();
                List<TGap> gaps = new List<TGap>();
                List<TGapInteraction> solutionInteractions = new List<TGapInteraction>();
                List<TGapInteraction> initialInteractions = new List<TGapInteraction>();
                int gapIndex = 0;
                int interactionId = 0;
                // Texts and gaps share one Index sequence, with texts at even slots and gaps
                // between them; the whole model answer starts as the single text at slot 0.
                texts.Add(new Text()
                {
                    Value = question.SolutionInteractions[0].Value,
                    Index = 0
                });

                // Each pass cuts one keyword occurrence out of one text piece, so the loop ends
                // once no remaining piece contains any listed alternative.
                while (texts.Exists(t => keywordsInModelAnswer.Exists(k => t.Value.ToLowerInvariant().Contains(k.Value.ToLowerInvariant())) == true))
                {
                    // The chosen piece is the first in list order, which is insertion order and
                    // not Index order.
                    Text targetText = texts.Where(t => keywordsInModelAnswer.Exists(k => t.Value.ToLowerInvariant().Contains(k.Value.ToLowerInvariant())) == true).First();
                    /* One reason is that, because of the whitespaces, more than one keyword keyword applies.
                     * For example: An answer such as ' Op De bank'. Two keywords that apply would be 'b' and 'nk'
                     * However, 'b' would be the keyword in the collection, because it is the most before.
                     * That is why, the first keyword of the collection is used. However, the gap contents would be put incorrectly.  
                     */
                    string wordValueInText = keywordsInModelAnswer.Where(k => targetText.Value.ToLowerInvariant().Contains(k.Value.ToLowerInvariant())).First().Value;
                    // The matched alternative is mapped back to the first single keyword whose
                    // expansions contain exactly that value; this comparison is case-sensitive,
                    // unlike the search above.
                    KeywordInteractionSingle sk = question.SingleKeywords.Where(s => CreateAllAlternativesOfKeyword(s).Exists(a => a.Value == wordValueInText)).First();


                    // Increase all the indices of following texts and gaps by 2...
                    foreach (Text t in texts.Where(x => x.Index > targetText.Index))
                    {
                        // Splitting a piece inserts a gap and a new text right after it, taking
                        // two slots. For example, with text 0, gap 1 and text 2, splitting text 0
                        // moves the gap to 3 and the text to 4, so the new gap and text can take 1
                        // and 2.
                        ++t.Index;
                        ++t.Index;
                    }
                    foreach (TGap g in gaps.Where(x => x.Index > targetText.Index))
                    {
                        ++g.Index;
                        ++g.Index;
                    }

                    // Cut off the part of the text
                    int startIndex = targetText.Value.ToLowerInvariant().IndexOf(wordValueInText.ToLowerInvariant());
                    // The text after the first case-insensitive occurrence goes to the slot two
                    // after the piece; for 'Op de bank' and keyword 'de', startIndex is 3 and the
                    // new text is ' bank'.
                    texts.Add(new Text()
                    {
                        Value = targetText.Value.Substring(startIndex + wordValueInText.Length),
                        Index = targetText.Index + 2
                    });
                    // The piece keeps only what precedes the keyword, 'Op ' in that example, and
                    // becomes an empty string when the keyword starts it.
                    targetText.Value = targetText.Value.Substring(0, startIndex);


                    // The gap takes the slot between the shortened piece and the new text, and its
                    // Id counts gaps in the order they are cut, not by position.
                    gaps.Add(new TGap
                    {
                        Index = targetText.Index + 1,
                        FontSize = (uint)question.FontSize,
                        FontWeight = FontWeight.Normal,
                        FontStyle = FontStyle.Normal,
                        Id = gapIndex,
                        Hint = "",
                        Feedback = sk.Feedback
                    });
                    initialInteractions.Add(new TGapInteraction
                    {
                        Id = gapIndex,
                        Correct = false,
                        GapId = gapIndex,
                        Score = 0,
                        Value = ""
                    });
                    // Interaction ids follow the same scheme as the gaps-only branch: one wrong
                    // entry per gap, then its accepted values.
                    solutionInteractions.Add(new TGapInteraction
                    {
                        Id = interactionId,
                        Correct = false,
                        GapId = gapIndex,
                        Score = question.DefaultInteractionWrongScore,
                        Value = ""
                    });
                    ++interactionId;

                    if (typeof(TInlineGapsQuestion) == typeof(FillGapsQuestion))
                    {
                        foreach (var keywordInteraction in CreateAllAlternativesOfKeyword(sk))
                        {
                            solutionInteractions.Add(new TGapInteraction
                            {
                                Id = interactionId,
                                Correct = keywordInteraction.Correct,
                                GapId = gapIndex,
                                Score = keywordInteraction.Score,
                                Value = keywordInteraction.Value
                            });
                            ++interactionId;
                        }
                    }
                    else
                    {
                        // Other target types store the matched text value itself with the
                        // keyword's Correct and Score, not the first alternative as in the
                        // gaps-only branch.
                        solutionInteractions.Add(new TGapInteraction
                        {
                            Id = interactionId,
                            Correct = sk.Correct,
                            GapId = gapIndex,
                            Score = sk.Score,
                            Value = wordValueInText
                        });
                        ++interactionId;

                    }

                    ++gapIndex;
                }
                target.Texts = texts.ToArray();
                target.Gaps = gaps.ToArray();
                target.SolutionInteractions = solutionInteractions.ToArray();
                target.InitialInteractions = initialInteractions.ToArray();
            }
            return target;
        }

        /// <summary>
        /// Expands the bracket syntax of a keyword value: each '[x/y]' group yields one value per
        /// slash-separated option with the surrounding text kept, and nested groups are expanded in
        /// later passes. A value without brackets yields a one-element list holding the value
        /// unchanged.
        /// </summary>
        private List<KeywordInteractionSingle> CreateAllAlternativesOfKeyword(KeywordInteractionSingle keywordInteraction)
        {
            string text = keywordInteraction.Value;
            List<string> keywordValues = new List<string>() { text };
            int pos = 0;

            // The list is rescanned until no entry has a '[' before a later ']'; each expanded
            // entry is removed and its options are appended to the end.
            while (pos < keywordValues.Count)
            {
                // beginChar is the first '[' and endChar starts at the last ']', then narrows to
                // the bracket that closes beginChar.
                int beginChar = keywordValues.ElementAt(pos).IndexOf("[");
                int endChar = keywordValues.ElementAt(pos).LastIndexOf("]");
                if (beginChar != -1 && endChar != -1 && beginChar < endChar)
                {
                    string elem = keywordValues.ElementAt(pos);
                    keywordValues.RemoveAt(pos);
                    int extraBrackets = 0;
                    List<int> slashIndices = new List<int>();
                    // The scan tracks nesting depth so only top-level slashes split the group,
                    // storing each as its offset from beginChar; inside between, that slash sits
                    // at the offset minus one.
                    for (int j = beginChar + 1; j < endChar; ++j)
                    {
                        string c = elem.ToCharArray().ElementAt(j).ToString();
                        switch (c)
                        {
                            case "[":
                                extraBrackets++;
                                break;
                            case "]":
                                if (extraBrackets != 0)
                                    extraBrackets--;
                                else
                                    endChar = j;
                                break;
                            case "/":
                                if (extraBrackets == 0)
                                    slashIndices.Add(j - beginChar);
                                break;
                        }
                    }
                    // Reconstruct the text: “a[bcdefg/hijklmnopqrs[tuv/wx/yz]123]x123”
                    // before: "a"; between: "bcdefg/hijklmnopqrs[tuv/wx/yz]123"; after: "x123"
                    string before = elem.Substring(0, beginChar);
                    string between = elem.Substring(beginChar + 1, endChar - (beginChar + 1));
                    string after = elem.Substring(endChar + 1);
                    // n slashes give n + 1 options. For 'a[b/c]d' the slash offset is 2 and
                    // between is 'b/c', so the options 'b' and 'c' produce 'abd' and 'acd'.
                    for (int k = 0; k <= slashIndices.Count; ++k)
                    {
                        string n;
                        if (k == 0)
                        {
                            if (slashIndices.Count > 0)
                            {
                                n = between.Substring(0, slashIndices[k] - 1);
                            }
                            else
                            {
                                n = between;
                            }
                        }
                        else if (k == slashIndices.Count)
                        {
                            n = between.Substring(slashIndices[k - 1]);
                        }
                        else
                        {
                            n = between.Substring(slashIndices[k - 1], (slashIndices[k] - 1) - slashIndices[k - 1]);
                        }
                        keywordValues.Add(before + n + after);
                    }
                    // Scanning restarts at 0 because appended options may still hold nested
                    // groups. For example, 'x[a/[b/c]]' first gives 'xa' and 'x[b/c]', and the
                    // next pass turns 'x[b/c]' into 'xb' and 'xc'.
                    pos = 0;
                }
                else
                {
                    pos++;
                }
            }
            // Each alternative copies Id, Correct, Score, Feedback and MissingFeedback from the
            // source keyword, so alternatives differ only in Value.
            return keywordValues.Select(r => new KeywordInteractionSingle()
            {
                Value = r,
                MissingFeedback = keywordInteraction.MissingFeedback,
                Feedback = keywordInteraction.Feedback,
                Correct = keywordInteraction.Correct,
                Score = keywordInteraction.Score,
                Id = keywordInteraction.Id,
            }).ToList();
        }
    }
}
