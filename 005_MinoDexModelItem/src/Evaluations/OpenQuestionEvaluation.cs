/*
 * Holds the per-keyword evaluations of an open question answer and builds a single list of matched
 * words for it. Each keyword contributes its best alternative unless that match overlaps one
 * already taken. The kept matches are then sorted by their starting word position.
 */
using MinoDex.Model.Item.Interactions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MinoDex.Model.Item.Evaluations
{
    public class OpenQuestionEvaluation : Evaluation<TextInteraction>
    {
        public List<OpenQuestionKeywordEvaluation> Evaluations { get; set; }

        public OpenQuestionEvaluation(float score, bool correct, bool answered, float maximumScore, List<OpenQuestionKeywordEvaluation> keywordEvaluations, float? overriddenScore = null)
            : base(score, correct, answered, maximumScore, overriddenScore)
        {
            Evaluations = keywordEvaluations;
        }
        /// <summary>
        /// Matches are chosen greedily in keyword order, so earlier keywords win conflicts: A at
        /// [2,4) is kept, B at [3,5) is dropped, C at [0,1) is kept, and the result is C, A.
        /// </summary>
        public IList<OpenQuestionAlternativeEvaluation> OrderedWordEvaluations()
        {
            List<OpenQuestionAlternativeEvaluation> result = new List<OpenQuestionAlternativeEvaluation>();

            foreach (OpenQuestionKeywordEvaluation evaluation in Evaluations)
            {
                OpenQuestionAlternativeEvaluation cur = evaluation.BestAlternative;
                if (cur != null && !DoesOverlap(cur, result))
                {
                    result.Add(cur);
                }
            }

            // List.Sort is not stable, so matches with the same start may come back in any order.
            result.Sort((a, b) => a.Order() < b.Order() ? -1 : a.Order() > b.Order() ? 1 : 0);

            return result;
        }

        private bool DoesOverlap(OpenQuestionAlternativeEvaluation keyword, IEnumerable<OpenQuestionAlternativeEvaluation> others)
        {
            foreach (OpenQuestionAlternativeEvaluation k in others)
            {
                if (keyword.Overlaps(k))
                {
                    return true;
                }
            }
            return false;
        }

    }
}
