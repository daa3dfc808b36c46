using MinoDex.Model.Item.Evaluations;
using MinoDex.Model.Item.Interfaces;
using MinoDex.Model.Item.Interactions;
using System.Collections.Generic;


namespace MinoDex.Model.Item.Evaluations
{
    /// <summary>
    /// Pairs a main word with an optional second word for a bonus keyword. A present, non-negated
    /// part is reported as found independently of the other. At most one negated word is reported,
    /// and the first part takes precedence. Completeness, penalty and overlap come from the
    /// compound base, where a bonus needs only its first part. Clone leaves the parts null on the
    /// copy.
    /// </summary>
    public class OpenQuestionAlternativeBonusEvaluation : OpenQuestionAlternativeCompoundEvaluation
    {
        public OpenQuestionAlternativeBonusEvaluation(OpenQuestionKeywordEvaluation keywordEvaluation, string alternative) : base(keywordEvaluation, alternative) { }

        public OpenQuestionAlternativeCompoundEvaluation Clone() => new OpenQuestionAlternativeBonusEvaluation(KeywordEvaluation, Alternative);

        /// <summary>
        /// True only when a second part exists and is negated; a missing second part counts as not
        /// negated.
        /// </summary>
        public bool SecondNegated() => SecondEvaluation != null && SecondEvaluation.Negated;

        public override IList<string> NonNegatedWords
        {
            get
            {
                IList<string> result = new List<string>();
                // The parts are checked separately, so a negated first part with a clean second
                // part still lists the second word.
                if (FirstEvaluation != null && !FirstEvaluation.Negated)
                {
                    result.Add(FirstEvaluation.Alternative);
                }
                if (SecondEvaluation != null && !SecondEvaluation.Negated)
                {
                    result.Add(SecondEvaluation.Alternative);
                }
                return result;
            }
        }

        /// <summary>
        /// The first word is reported before the second, never both.
        /// </summary>
        public override IList<string> NegatedWords
        {
            get
            {
                IList<string> result = new List<string>();
                if (FirstEvaluation != null && FirstEvaluation.Negated)
                {
                    result.Add(FirstEvaluation.Alternative);
                }
                else if (SecondNegated())
                {
                    // Reached only when the first part is absent or not negated.
                    result.Add(SecondEvaluation.Alternative);
                }
                return result;
            }
        }
    }
}
