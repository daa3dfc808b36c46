/*
 * Scores two keywords where the first earns Score and the second adds BonusScore. Alternatives are
 * collected as in KeywordInteractionAnd, using bonus evaluation objects, but only the evaluation's
 * best alternative sets the score, and without alternatives the update is 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MinoDex.Model.Item.Evaluations;
using MinoDex.Model.Item.ItemParts;
using MinoDex.Model.Item.Utilities;

namespace MinoDex.Model.Item.Interactions
{
    public class KeywordInteractionBonus : KeywordInteractionAnd
    {
        public float BonusScore { get; set; }

        /// <summary>
        /// Negative parts lower the minimum and positive parts raise the maximum: Score 2 with
        /// BonusScore 1 gives 0 to 3, and with BonusScore -1 gives -1 to 2.
        /// </summary>
        public override float MinimumScore => Math.Min(0f, Score) + Math.Min(0f, BonusScore);

        public override float MaximumScore => Math.Max(0f, Score) + Math.Max(0f, BonusScore);

        public override OpenQuestionKeywordEvaluation Evaluate(string answer, Negation[] negations)
        {
            string[] words = StringUtil.SplitWithPunctuation(answer);
            string[] valueVariants = SentenceAnalyzerUtil.GenerateSolutions(StringUtil.Normalize(Value));
            string[] otherVariants = SentenceAnalyzerUtil.GenerateSolutions(Other);
            OpenQuestionKeywordEvaluation result = new OpenQuestionKeywordEvaluation(0f, MaximumScore, Correct, answered: true, this, new List<OpenQuestionAlternativeEvaluation>());
            foreach (string word in valueVariants)
            {
                OpenQuestionAlternativeBonusEvaluation alternative = new OpenQuestionAlternativeBonusEvaluation(result, word);
                foreach (string word2 in otherVariants)
                {
                    UpdateForNonNegatedWordsPresentInRange(words, word, word2, Range, negations, alternative);
                }

                if (alternative.FirstEvaluation != null || alternative.SecondEvaluation != null)
                {
                    result.AlternativeEvaluations.Add(alternative);
                }
            }

            if (result.AlternativeEvaluations.Any())
            {
                OpenQuestionAlternativeCompoundEvaluation best = result.BestAlternative as OpenQuestionAlternativeCompoundEvaluation;
                // A negated first keyword scores 0; a plain one scores Score, or Score +
                // BonusScore when a non-negated second keyword was also placed. Example: Score 2
                // and BonusScore 1 give 3 when both are plain, and 2 when the second is negated or
                // absent.
                float score = 0f;
                if (!best.FirstEvaluation.Negated)
                {
                    score = Score;
                }

                if (!best.FirstEvaluation.Negated && best.SecondEvaluation != null && !best.SecondEvaluation.Negated)
                {
                    score = Score + BonusScore;
                }

                result.UpdateAutomaticScore(score, MaximumScore);
            }
            else
            {
                result.UpdateAutomaticScore(0f, MaximumScore);
            }

            return result;
        }
    }
}
