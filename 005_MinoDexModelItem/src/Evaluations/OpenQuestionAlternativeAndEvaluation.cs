/*
 * Pairs two word matches that must both appear for an "and" keyword. Both words are reported as
 * found only when the compound is complete, and both are reported as negated when either part is
 * negated. Clone copies only the keyword evaluation and the alternative, so the copy's parts start
 * null.
 */
using MinoDex.Model.Item.Interactions;
using System.Collections.Generic;

namespace MinoDex.Model.Item.Evaluations
{
    public class OpenQuestionAlternativeAndEvaluation : OpenQuestionAlternativeCompoundEvaluation
    {
        public OpenQuestionAlternativeAndEvaluation(OpenQuestionKeywordEvaluation keywordEvaluation, string alternative) : base(keywordEvaluation, alternative) { }

        public OpenQuestionAlternativeCompoundEvaluation Clone() => new OpenQuestionAlternativeAndEvaluation(KeywordEvaluation, Alternative);

        /// <summary>
        /// An "and" pair reports no separate second-word negation; negation shows up through
        /// NegatedWords instead.
        /// </summary>
        public override bool SecondNegated() => false;

        public override IList<string> NonNegatedWords
        {
            get
            {
                IList<string> result = new List<string>();
                // Complete comes from the base and depends on the keyword's type, so an "and"
                // keyword needs both parts present and neither negated.
                if (Complete)
                {
                    result.Add(FirstEvaluation.Alternative);
                    result.Add(SecondEvaluation.Alternative);
                }
                return result;
            }
        }


        public override IList<string> NegatedWords
        {
            get
            {
                IList<string> result = new List<string>();
                if (FirstEvaluation != null && SecondEvaluation != null)
                {
                    // If either part is negated, both words are listed, keeping the pair together
                    // in feedback.
                    if (FirstEvaluation.Negated || SecondEvaluation.Negated)
                    {
                        result.Add(FirstEvaluation.Alternative);
                        result.Add(SecondEvaluation.Alternative);
                    }
                }
                return result;
            }
        }
    }
}
