using System;
using System.Collections.Generic;
using System.Linq;
using MinoDex.Model.Item.Evaluations;
using MinoDex.Model.Item.ItemParts;
using MinoDex.Model.Item.Utilities;

namespace MinoDex.Model.Item.Interactions
{
    /// <summary>
    /// Scores Value alone with Score and adds BonusScore when Other also appears nearby.
    /// </summary>
    public class KeywordInteractionBonus : KeywordInteractionAnd
    {
        public float BonusScore { get; set; }

        /// <summary>
        /// The range allows for negative values, e.g. Score 2 and BonusScore -1 give minimum -1 and
        /// maximum 2.
        /// </summary>
        public override float MinimumScore => Math.Min(0f, Score) + Math.Min(0f, BonusScore);

        public override float MaximumScore => Math.Max(0f, Score) + Math.Max(0f, BonusScore);

        public override OpenQuestionKeywordEvaluation Evaluate(string answer, Negation[] negations)
        {
            string[] words = StringUtil.SplitWithPunctuation(answer);
            string[] array = SentenceAnalyzerUtil.GenerateSolutions(StringUtil.Normalize(Value));
            string[] array2 = SentenceAnalyzerUtil.GenerateSolutions(Other);
            List<OpenQuestionAlternativeEvaluation> list = new List<OpenQuestionAlternativeEvaluation>();
            OpenQuestionKeywordEvaluation result = new OpenQuestionKeywordEvaluation(0f, MaximumScore, Correct, answered: true, this, list);
            string[] array3 = array;
            foreach (string word in array3)
            {
                OpenQuestionAlternativeBonusEvaluation openQuestionAlternativeBonusEvaluation = new OpenQuestionAlternativeBonusEvaluation(result, word);
                string[] array4 = array2;
                foreach (string word2 in array4)
                {
                    UpdateForNonNegatedWordsPresentInRange(words, word, word2, Range, negations, openQuestionAlternativeBonusEvaluation);
                }

                if (openQuestionAlternativeBonusEvaluation.FirstEvaluation != null || openQuestionAlternativeBonusEvaluation.SecondEvaluation != null)
                {
                    result.AlternativeEvaluations.Add(openQuestionAlternativeBonusEvaluation);
                }
            }

            if (result.AlternativeEvaluations.Any())
            {
                // The best alternative here is always a compound evaluation. A negated first
                // keyword gives 0 even when the second keyword is present.
                OpenQuestionAlternativeCompoundEvaluation openQuestionAlternativeCompoundEvaluation = result.BestAlternative as OpenQuestionAlternativeCompoundEvaluation;
                float num = 0f;
                if (!openQuestionAlternativeCompoundEvaluation.FirstEvaluation.Negated)
                {
                    num = Score;
                }

                if (!openQuestionAlternativeCompoundEvaluation.FirstEvaluation.Negated && openQuestionAlternativeCompoundEvaluation.SecondEvaluation != null && !openQuestionAlternativeCompoundEvaluation.SecondEvaluation.Negated)
                {
                    num = Score + BonusScore;
                }

                result.UpdateAutomaticScore(num, MaximumScore);
            }
            else
            {
                result.UpdateAutomaticScore(0f, MaximumScore);
            }

            return result;
        }
    }
}
