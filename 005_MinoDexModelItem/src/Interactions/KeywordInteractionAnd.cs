/*
 * Scores an answer that must contain Value and Other near each other, with Range setting the
 * allowed gap. Each variant of Value gets a compound alternative that
 * UpdateForNonNegatedWordsPresentInRange fills with the best placement over all variants of Other;
 * alternatives that found nothing are dropped. The score gets a 0 update, then Score once for each
 * alternative reporting Complete.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using MinoDex.Model.Item.Evaluations;
using MinoDex.Model.Item.ItemParts;
using MinoDex.Model.Item.Utilities;

namespace MinoDex.Model.Item.Interactions
{
    public class KeywordInteractionAnd : KeywordInteraction
    {
        public string Other { get; set; }

        public int Range { get; set; }

        public override OpenQuestionKeywordEvaluation Evaluate(string answer, Negation[] negations)
        {
            string[] words = StringUtil.SplitWithPunctuation(answer);
            string[] valueVariants = SentenceAnalyzerUtil.GenerateSolutions(StringUtil.Normalize(Value));
            string[] otherVariants = SentenceAnalyzerUtil.GenerateSolutions(Other);
            OpenQuestionKeywordEvaluation result = new OpenQuestionKeywordEvaluation(0f, MaximumScore, Correct, answered: true, this, new List<OpenQuestionAlternativeEvaluation>());
            foreach (string word in valueVariants)
            {
                OpenQuestionAlternativeAndEvaluation alternative = new OpenQuestionAlternativeAndEvaluation(result, word);
                foreach (string word2 in otherVariants)
                {
                    UpdateForNonNegatedWordsPresentInRange(words, word, word2, Range, negations, alternative);
                }

                if (alternative.FirstEvaluation != null || alternative.SecondEvaluation != null)
                {
                    result.AlternativeEvaluations.Add(alternative);
                }
            }

            // Unlike the single-keyword Evaluate, this 0 update is always made, even when there
            // are no alternatives.
            result.UpdateAutomaticScore(0f, MaximumScore);
            foreach (OpenQuestionAlternativeEvaluation alternativeEvaluation in result.AlternativeEvaluations)
            {
                if (alternativeEvaluation.Complete)
                {
                    result.UpdateAutomaticScore(Score, MaximumScore);
                }
            }

            return result;
        }

        /// <summary>
        /// Both slots are filled: the variants of Value, then the variants of Other.
        /// </summary>
        public override string[] GetSolutionString()
        {
            return new string[]
            {
                string.Join(" / ", SentenceAnalyzerUtil.GenerateSolutions(Value)),
                string.Join(" / ", SentenceAnalyzerUtil.GenerateSolutions(Other))
            };
        }
    }
}
