using System;
using System.Collections.Generic;
using System.Linq;
using MinoDex.Model.Item.Evaluations;
using MinoDex.Model.Item.ItemParts;
using MinoDex.Model.Item.Utilities;
using Range = MinoDex.Model.Item.Evaluations.Range;

namespace MinoDex.Model.Item.Interactions
{
    /// <summary>
    /// Scores an open answer by finding keyword variants as whole word sequences, case-insensitive,
    /// and checking for nearby negation words.
    /// </summary>
    public abstract class KeywordInteraction : Interaction
    {
        public string Value { get; set; }

        public string MissingFeedback { get; set; }

        /// <summary>
        /// Zero when Score is positive, so a negative Score acts as a penalty floor.
        /// </summary>
        public virtual float MinimumScore => Math.Min(0f, Score);

        public virtual float MaximumScore => Math.Max(0f, Score);

        /// <summary>
        /// Every variant generated from Value is searched. The score is updated once for each
        /// non-negated match.
        /// </summary>
        public virtual OpenQuestionKeywordEvaluation Evaluate(string answer, Negation[] negations)
        {
            string[] words = StringUtil.SplitWithPunctuation(answer);
            string[] solutions = SentenceAnalyzerUtil.GenerateSolutions(StringUtil.Normalize(Value));
            OpenQuestionKeywordEvaluation openQuestionKeywordEvaluation = new OpenQuestionKeywordEvaluation(0f, MaximumScore, Correct, answered: true, this, new List<OpenQuestionAlternativeEvaluation>());
            string[] array = solutions;
            foreach (string keyword in array)
            {
                UpdateForNonNegatedWordPresent(words, keyword, negations, openQuestionKeywordEvaluation);
            }

            foreach (OpenQuestionAlternativeEvaluation alternativeEvaluation in openQuestionKeywordEvaluation.AlternativeEvaluations)
            {
                if (!alternativeEvaluation.Negated)
                {
                    openQuestionKeywordEvaluation.UpdateAutomaticScore(Score, MaximumScore);
                }
            }

            return openQuestionKeywordEvaluation;
        }

        /// <summary>
        /// Finds word1, then word2 within range words on either side of it. Every candidate pair is
        /// kept, and the lowest-penalty one replaces the evaluation's first and second parts.
        /// </summary>
        protected void UpdateForNonNegatedWordsPresentInRange(string[] words, string word1, string word2, int range, Negation[] negations, OpenQuestionAlternativeCompoundEvaluation evaluation)
        {
            string[] array = StringUtil.SplitWithPunctuation(word1);
            string[] array2 = StringUtil.SplitWithPunctuation(word2);
            List<OpenQuestionAlternativeCompoundEvaluation> list = new List<OpenQuestionAlternativeCompoundEvaluation>();
            for (int i = 0; i < words.Length; i++)
            {
                Range range3;
                if ((range3 = GetNegationIndexIfFullKeyword(words, i, array, negations)) != null)
                {
                    bool negated = range3.Length > 0;
                    OpenQuestionAlternativeCompoundEvaluation openQuestionAlternativeCompoundEvaluation = evaluation.Clone();
                    openQuestionAlternativeCompoundEvaluation.FirstEvaluation = new OpenQuestionAlternativeEvaluation(evaluation.KeywordEvaluation, word1, new Range(i, i + array.Length), negated, range3);
                    list.Add(openQuestionAlternativeCompoundEvaluation);
                    // Loops from -range-1 to range+1, so range 0 still checks the words right next
                    // to word1. The offset 0 is skipped.
                    for (int j = -range - 1; j <= range + 1; j++)
                    {
                        Range range4;
                        if (j != 0 && i + j >= 0 && i + j < words.Length && (range4 = GetNegationIndexIfFullKeyword(words, i + j, array2, negations)) != null)
                        {
                            OpenQuestionAlternativeCompoundEvaluation openQuestionAlternativeCompoundEvaluation2 = evaluation.Clone();
                            openQuestionAlternativeCompoundEvaluation2.FirstEvaluation = openQuestionAlternativeCompoundEvaluation.FirstEvaluation;
                            openQuestionAlternativeCompoundEvaluation2.SecondEvaluation = new OpenQuestionAlternativeEvaluation(evaluation.KeywordEvaluation, word2, new Range(i + j, i + j + array2.Length), range4.Length > 0, range4);
                            list.Add(openQuestionAlternativeCompoundEvaluation2);
                        }
                    }
                }
            }

            foreach (OpenQuestionAlternativeCompoundEvaluation openQuestionAlternativeCompoundEvaluation3 in list)
            {
                // The replacement needs a strictly lower penalty, so among equal penalties the
                // earlier candidate found is kept.
                if (evaluation.Penalty > openQuestionAlternativeCompoundEvaluation3.Penalty)
                {
                    evaluation.FirstEvaluation = openQuestionAlternativeCompoundEvaluation3.FirstEvaluation;
                    evaluation.SecondEvaluation = openQuestionAlternativeCompoundEvaluation3.SecondEvaluation;
                }
            }
        }

        /// <summary>
        /// Each occurrence is added to AlternativeEvaluations. The lowest-penalty occurrence is
        /// added once more at the end, so it appears twice.
        /// </summary>
        protected void UpdateForNonNegatedWordPresent(string[] words, string keyword, Negation[] negations, OpenQuestionKeywordEvaluation evaluation)
        {
            string[] words2 = StringUtil.SplitWithPunctuation(keyword);
            OpenQuestionAlternativeEvaluation openQuestionAlternativeEvaluation = null;
            for (int i = 0; i < words.Count(); i++)
            {
                Range range;
                if ((range = GetNegationIndexIfFullKeyword(words, i, words2, negations)) != null)
                {
                    OpenQuestionAlternativeEvaluation openQuestionAlternativeEvaluation2 = new OpenQuestionAlternativeEvaluation(evaluation, keyword, new Range(i, i + words2.Length), range.Length > 0, range);
                    if (openQuestionAlternativeEvaluation == null || openQuestionAlternativeEvaluation2.Penalty < openQuestionAlternativeEvaluation.Penalty)
                    {
                        openQuestionAlternativeEvaluation = openQuestionAlternativeEvaluation2;
                    }

                    evaluation.AlternativeEvaluations.Add(new OpenQuestionAlternativeEvaluation(evaluation, keyword, new Range(i, i + words2.Length), range.Length > 0, range));
                }
            }

            if (openQuestionAlternativeEvaluation != null)
            {
                evaluation.AlternativeEvaluations.Add(openQuestionAlternativeEvaluation);
            }
        }

        /// <summary>
        /// Returns null unless every keyword word matches in order from index i. On a full match it
        /// returns the negation closest to the keyword, or the empty range 0..0 if none.
        /// </summary>
        private Range GetNegationIndexIfFullKeyword(string[] words, int i, string[] keywordWords, Negation[] negations)
        {
            Range range = new Range(0, 0);
            int num = int.MaxValue;
            for (int j = 0; j < keywordWords.Length; j++)
            {
                if (i + j >= words.Length || keywordWords[j].ToLower() != words[i + j].ToLower())
                {
                    return null;
                }

                Range negationIndex = GetNegationIndex(words, i + j, keywordWords, j, negations);
                // A later negation replaces the earlier one only when it is strictly closer,
                // measured from the start or end of the negation.
                if (negationIndex.Length > 0 && (Math.Abs(i + j - negationIndex.From) < num || Math.Abs(i - negationIndex.To) < num))
                {
                    range = negationIndex;
                    num = Math.Min(Math.Abs(i + j - negationIndex.From), Math.Abs(i - negationIndex.To));
                }
            }

            return range;
        }

        /// <summary>
        /// Looks for each negation phrase within Range+1 words after and then before word i. A
        /// phrase word that also belongs to the keyword at that position does not count, so a
        /// keyword containing the negation word does not negate itself.
        /// </summary>
        private Range GetNegationIndex(string[] words, int i, string[] keywordWords, int j, Negation[] negations)
        {
            Negation[] array = negations;
            foreach (Negation negation in array)
            {
                string[] array2 = StringUtil.SplitWithPunctuation(negation.Value);
                // The first negation in array order that matches wins, and the check after the
                // word comes before the check before it.
                for (int k = 1; k <= negation.Range + 1; k++)
                {
                    if (i + k < words.Length)
                    {
                        bool flag = true;
                        for (int l = 0; l < array2.Length; l++)
                        {
                            if (i + k + l >= words.Length || words[i + k + l].ToLower() != array2[l].ToLower() || (j + k + l >= 0 && j + k + l < keywordWords.Length && keywordWords[j + k + l].ToLower() == array2[l].ToLower()))
                            {
                                flag = false;
                            }
                        }

                        if (flag)
                        {
                            return new Range(i + k, i + k + array2.Length);
                        }
                    }

                    if (i - k < 0)
                    {
                        continue;
                    }

                    bool flag2 = true;
                    for (int m = 0; m < array2.Length; m++)
                    {
                        int num = i - k - (array2.Length - 1) + m;
                        int num2 = j - k - (array2.Length - 1) + m;
                        if (num < 0 || words[num].ToLower() != array2[m].ToLower() || (num2 >= 0 && num2 < keywordWords.Length && keywordWords[num2].ToLower() == array2[m].ToLower()))
                        {
                            flag2 = false;
                        }
                    }

                    if (flag2)
                    {
                        // Returns the span just before the keyword.
                        return new Range(i - k - array2.Length + 1, i - k + 1);
                    }
                }
            }

            return new Range(0, 0);
        }

        /// <summary>
        /// First entry lists the variants separated by " / ". The second entry is null because
        /// there is no second keyword.
        /// </summary>
        public virtual string[] GetSolutionString()
        {
            return new string[2]
            {
                string.Join(" / ", SentenceAnalyzerUtil.GenerateSolutions(Value)),
                null
            };
        }
    }
}
