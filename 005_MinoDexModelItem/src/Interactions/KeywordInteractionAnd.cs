using System;
using System.Linq;
using System.Collections.Generic;
using MinoDex.Model.Item.Evaluations;
using MinoDex.Model.Item.ItemParts;
using MinoDex.Model.Item.Utilities;

namespace MinoDex.Model.Item.Interactions
{
    /// <summary>
    /// Counts as correct only when Value and Other both appear within Range words of each other.
    /// </summary>
    public class KeywordInteractionAnd : KeywordInteraction
    {
        public string Other { get; set; }

        public int Range { get; set; }

        public override OpenQuestionKeywordEvaluation Evaluate(string answer, Negation[] negations)
        {
            string[] words = StringUtil.SplitWithPunctuation(answer);
            string[] array = SentenceAnalyzerUtil.GenerateSolutions(StringUtil.Normalize(Value));
            // Other is not normalised, unlike Value.
            string[] array2 = SentenceAnalyzerUtil.GenerateSolutions(Other);
            List<OpenQuestionAlternativeEvaluation> list = new List<OpenQuestionAlternativeEvaluation>();
            OpenQuestionKeywordEvaluation result = new OpenQuestionKeywordEvaluation(0f, MaximumScore, Correct, answered: true, this, list);
            string[] array3 = array;
            foreach (string word in array3)
            {
                OpenQuestionAlternativeAndEvaluation openQuestionAlternativeAndEvaluation = new OpenQuestionAlternativeAndEvaluation(result, word);
                string[] array4 = array2;
                foreach (string word2 in array4)
                {
                    UpdateForNonNegatedWordsPresentInRange(words, word, word2, Range, negations, openQuestionAlternativeAndEvaluation);
                }

                // Only variants of Value that matched somewhere become alternatives.
                if (openQuestionAlternativeAndEvaluation.FirstEvaluation != null || openQuestionAlternativeAndEvaluation.SecondEvaluation != null)
                {
                    result.AlternativeEvaluations.Add(openQuestionAlternativeAndEvaluation);
                }
            }

            // Starts the score at 0, then adds Score once for each complete alternative.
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

        public override string[] GetSolutionString()
        {
            return new string[2]
            {
                string.Join(" / ", SentenceAnalyzerUtil.GenerateSolutions(Value)),
                string.Join(" / ", SentenceAnalyzerUtil.GenerateSolutions(Other))
            };
        }
    }
}
