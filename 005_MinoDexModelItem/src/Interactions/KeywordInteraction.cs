/*
 * Scores a free-text answer by finding a keyword in it and telling plain mentions from negated
 * ones. Evaluate splits the answer into words, expands the normalized Value into variants, and
 * UpdateForNonNegatedWordPresent records each place a variant's words occur in a row.
 * GetNegationIndexIfFullKeyword checks such a match case-insensitively and asks GetNegationIndex
 * for a negation phrase near each keyword word. UpdateForNonNegatedWordsPresentInRange applies the
 * same search to a pair of keywords for the two-keyword subclasses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MinoDex.Model.Item.Evaluations;
using MinoDex.Model.Item.ItemParts;
using MinoDex.Model.Item.Utilities;
using Range = MinoDex.Model.Item.Evaluations.Range;

namespace MinoDex.Model.Item.Interactions
{
    public abstract class KeywordInteraction : Interaction
    {
        public string Value { get; set; }

        public string MissingFeedback { get; set; }

        /// <summary>
        /// Score 3 gives minimum 0 and maximum 3; Score -2 gives minimum -2 and maximum 0.
        /// </summary>
        public virtual float MinimumScore => Math.Min(0f, Score);

        public virtual float MaximumScore => Math.Max(0f, Score);

        public virtual OpenQuestionKeywordEvaluation Evaluate(string answer, Negation[] negations)
        {
            string[] words = StringUtil.SplitWithPunctuation(answer);
            string[] solutions = SentenceAnalyzerUtil.GenerateSolutions(StringUtil.Normalize(Value));
            OpenQuestionKeywordEvaluation evaluation = new OpenQuestionKeywordEvaluation(0f, MaximumScore, Correct, answered: true, this, new List<OpenQuestionAlternativeEvaluation>());
            foreach (string keyword in solutions)
            {
                UpdateForNonNegatedWordPresent(words, keyword, negations, evaluation);
            }

            // UpdateAutomaticScore receives Score once per non-negated occurrence; with only
            // negated occurrences, or none, it is never called after construction.
            foreach (OpenQuestionAlternativeEvaluation alternativeEvaluation in evaluation.AlternativeEvaluations)
            {
                if (!alternativeEvaluation.Negated)
                {
                    evaluation.UpdateAutomaticScore(Score, MaximumScore);
                }
            }

            return evaluation;
        }

        /// <summary>
        /// Keeps in evaluation the lowest-penalty placement of word1 alone, or of word1 with word2
        /// starting at most range+1 words away on either side. Example with range 1: word1 at index
        /// 4 pairs with word2 starting at 2, 3, 5 or 6.
        /// </summary>
        protected void UpdateForNonNegatedWordsPresentInRange(string[] words, string word1, string word2, int range, Negation[] negations, OpenQuestionAlternativeCompoundEvaluation evaluation)
        {
            string[] firstWords = StringUtil.SplitWithPunctuation(word1);
            string[] secondWords = StringUtil.SplitWithPunctuation(word2);
            List<OpenQuestionAlternativeCompoundEvaluation> candidates = new List<OpenQuestionAlternativeCompoundEvaluation>();
            for (int i = 0; i < words.Length; i++)
            {
                Range firstNegation;
                if ((firstNegation = GetNegationIndexIfFullKeyword(words, i, firstWords, negations)) != null)
                {
                    bool negated = firstNegation.Length > 0;
                    OpenQuestionAlternativeCompoundEvaluation firstOnly = evaluation.Clone();
                    firstOnly.FirstEvaluation = new OpenQuestionAlternativeEvaluation(evaluation.KeywordEvaluation, word1, new Range(i, i + firstWords.Length), negated, firstNegation);
                    candidates.Add(firstOnly);
                    for (int j = -range - 1; j <= range + 1; j++)
                    {
                        Range secondNegation;
                        if (j != 0 && i + j >= 0 && i + j < words.Length && (secondNegation = GetNegationIndexIfFullKeyword(words, i + j, secondWords, negations)) != null)
                        {
                            OpenQuestionAlternativeCompoundEvaluation pair = evaluation.Clone();
                            pair.FirstEvaluation = firstOnly.FirstEvaluation;
                            pair.SecondEvaluation = new OpenQuestionAlternativeEvaluation(evaluation.KeywordEvaluation, word2, new Range(i + j, i + j + secondWords.Length), secondNegation.Length > 0, secondNegation);
                            candidates.Add(pair);
                        }
                    }
                }
            }

            // A candidate replaces the pair only when the evaluation's current Penalty is strictly
            // higher, so ties keep the existing pair, including one set by an earlier call for
            // another word2 variant.
            foreach (OpenQuestionAlternativeCompoundEvaluation candidate in candidates)
            {
                if (evaluation.Penalty > candidate.Penalty)
                {
                    evaluation.FirstEvaluation = candidate.FirstEvaluation;
                    evaluation.SecondEvaluation = candidate.SecondEvaluation;
                }
            }
        }

        /// <summary>
        /// Each occurrence is added with its negation range and is marked negated when that range
        /// is non-empty; the lowest-penalty one, the earliest on ties, is added once more after the
        /// scan.
        /// </summary>
        protected void UpdateForNonNegatedWordPresent(string[] words, string keyword, Negation[] negations, OpenQuestionKeywordEvaluation evaluation)
        {
            string[] keywordWords = StringUtil.SplitWithPunctuation(keyword);
            OpenQuestionAlternativeEvaluation best = null;
            for (int i = 0; i < words.Length; i++)
            {
                Range negation;
                if ((negation = GetNegationIndexIfFullKeyword(words, i, keywordWords, negations)) != null)
                {
                    OpenQuestionAlternativeEvaluation occurrence = new OpenQuestionAlternativeEvaluation(evaluation, keyword, new Range(i, i + keywordWords.Length), negation.Length > 0, negation);
                    if (best == null || occurrence.Penalty < best.Penalty)
                    {
                        best = occurrence;
                    }

                    evaluation.AlternativeEvaluations.Add(new OpenQuestionAlternativeEvaluation(evaluation, keyword, new Range(i, i + keywordWords.Length), negation.Length > 0, negation));
                }
            }

            if (best != null)
            {
                evaluation.AlternativeEvaluations.Add(best);
            }
        }

        /// <summary>
        /// Returns null unless keywordWords match words from index i onward, ignoring case, without
        /// running past the end; an empty keyword matches anywhere. Otherwise it returns the
        /// negation nearest the keyword, measured from the matched word to the negation start or
        /// from the keyword start to the negation end, or (0,0) when none is found.
        /// </summary>
        private Range GetNegationIndexIfFullKeyword(string[] words, int i, string[] keywordWords, Negation[] negations)
        {
            Range closestNegation = new Range(0, 0);
            int closestDistance = int.MaxValue;
            for (int j = 0; j < keywordWords.Length; j++)
            {
                if (i + j >= words.Length || keywordWords[j].ToLower() != words[i + j].ToLower())
                {
                    return null;
                }

                Range negationIndex = GetNegationIndex(words, i + j, keywordWords, j, negations);
                if (negationIndex.Length > 0 && (Math.Abs(i + j - negationIndex.From) < closestDistance || Math.Abs(i - negationIndex.To) < closestDistance))
                {
                    closestNegation = negationIndex;
                    closestDistance = Math.Min(Math.Abs(i + j - negationIndex.From), Math.Abs(i - negationIndex.To));
                }
            }

            return closestNegation;
        }

        /// <summary>
        /// Tries the negations in order and, for each, gaps k from 1 to Range+1, checking the
        /// phrase after the word before the phrase before it; the first hit is returned as a word
        /// range, else (0,0). A phrase word that lines up with the keyword's own word, j being the
        /// position inside the keyword, does not count, so in keyword "not bad" its own "not" is no
        /// negation.
        /// </summary>
        private Range GetNegationIndex(string[] words, int i, string[] keywordWords, int j, Negation[] negations)
        {
            foreach (Negation negation in negations)
            {
                string[] negationWords = StringUtil.SplitWithPunctuation(negation.Value);
                // Example: answer "not profitable", keyword "profitable", negation "not" with
                // Range 0: at i = 1, k = 1 finds nothing after, then words[0] = "not" matches
                // before, giving Range(0, 1).
                for (int k = 1; k <= negation.Range + 1; k++)
                {
                    if (i + k < words.Length)
                    {
                        bool matchesAfter = true;
                        for (int l = 0; l < negationWords.Length; l++)
                        {
                            if (i + k + l >= words.Length || words[i + k + l].ToLower() != negationWords[l].ToLower() || (j + k + l >= 0 && j + k + l < keywordWords.Length && keywordWords[j + k + l].ToLower() == negationWords[l].ToLower()))
                            {
                                matchesAfter = false;
                            }
                        }

                        if (matchesAfter)
                        {
                            return new Range(i + k, i + k + negationWords.Length);
                        }
                    }

                    if (i - k < 0)
                    {
                        continue;
                    }

                    bool matchesBefore = true;
                    for (int m = 0; m < negationWords.Length; m++)
                    {
                        // The phrase ends at i-k: with i = 5, k = 1 and a two-word phrase it
                        // covers words 3 and 4, returned as Range(3, 5).
                        int wordIndex = i - k - (negationWords.Length - 1) + m;
                        int keywordIndex = j - k - (negationWords.Length - 1) + m;
                        if (wordIndex < 0 || words[wordIndex].ToLower() != negationWords[m].ToLower() || (keywordIndex >= 0 && keywordIndex < keywordWords.Length && keywordWords[keywordIndex].ToLower() == negationWords[m].ToLower()))
                        {
                            matchesBefore = false;
                        }
                    }

                    if (matchesBefore)
                    {
                        return new Range(i - k - negationWords.Length + 1, i - k + 1);
                    }
                }
            }

            return new Range(0, 0);
        }

        /// <summary>
        /// The second slot is null here; KeywordInteractionAnd fills it with the variants of Other.
        /// </summary>
        public virtual string[] GetSolutionString()
        {
            return new string[]
            {
                string.Join(" / ", SentenceAnalyzerUtil.GenerateSolutions(Value)),
                null
            };
        }
    }
}
