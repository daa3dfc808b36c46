/*
 * Evaluates a keyword that is matched by two word parts rather than a single range. The compound's
 * own ranges are null and it is never negated itself, so completeness, ordering and overlap all go
 * through FirstEvaluation and SecondEvaluation. Penalty ranks candidate matches: a missing part
 * costs much more than a negated one, and a missing first part costs the most. Best-alternative
 * selection uses this ranking.
 */
using MinoDex.Model.Item.Evaluations;
using MinoDex.Model.Item.Interactions;

namespace MinoDex.Model.Item.Evaluations
{
    public class OpenQuestionAlternativeCompoundEvaluation : OpenQuestionAlternativeEvaluation
    {
        public OpenQuestionAlternativeCompoundEvaluation(OpenQuestionKeywordEvaluation keywordEvaluation,
            string alternative) : base(keywordEvaluation, alternative, null, false, null) { }

        public OpenQuestionAlternativeEvaluation FirstEvaluation { get; set; }
        public OpenQuestionAlternativeEvaluation SecondEvaluation { get; set; }

        public override bool Complete
        {
            get
            {
                // What counts as complete depends on the keyword's runtime type: bonus and single
                // keywords need only a clean first part, while an "and" keyword needs both parts.
                if (KeywordEvaluation.Keyword is KeywordInteractionBonus)
                {
                    return (FirstEvaluation != null && !FirstEvaluation.Negated);
                }
                else if (KeywordEvaluation.Keyword is KeywordInteractionAnd)
                {
                    return FirstEvaluation != null && SecondEvaluation != null && !FirstEvaluation.Negated && !SecondEvaluation.Negated;
                    
                }
                else
                {
                    return FirstEvaluation != null && !FirstEvaluation.Negated;
                }
            }
        }

        public override int Penalty
        {
            get
            {
                // Missing first adds 10, missing second adds 5, and each negated present part adds
                // 1; a clean first with a missing second scores 5, both negated scores 2, and both
                // missing scores 15.
                int result = 0;
                if (FirstEvaluation == null)
                {
                    result += 10;
                }
                else if (FirstEvaluation.Negated)
                {
                    result += 1;
                }
                if (SecondEvaluation == null)
                {
                    result += 5;
                }
                else if (SecondEvaluation.Negated)
                {
                    result += 1;
                }
                return result;
            }
        }

        /// <summary>
        /// Only the keyword evaluation and the alternative are copied; both parts are null on the
        /// new instance.
        /// </summary>
        public OpenQuestionAlternativeCompoundEvaluation Clone() =>
            new OpenQuestionAlternativeCompoundEvaluation(KeywordEvaluation, Alternative);

        /// <summary>
        /// FirstEvaluation must be set, or this throws NullReferenceException.
        /// </summary>
        public override int Order() => FirstEvaluation.WordRange.From;

        /// <summary>
        /// A compound overlaps another match if either present part does; with no parts it overlaps
        /// nothing.
        /// </summary>
        public override bool Overlaps(OpenQuestionAlternativeEvaluation other) =>
            (FirstEvaluation != null && FirstEvaluation.Overlaps(other)) ||
            (SecondEvaluation != null && SecondEvaluation.Overlaps(other));
    }
}
