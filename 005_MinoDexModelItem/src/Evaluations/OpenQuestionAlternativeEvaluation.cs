/*
 * Records one candidate match of a keyword alternative in an answer: the word, its word range, and
 * whether a negation was found and where. Penalty, completeness and overlap rank and compare
 * candidates, and compound subclasses override these to work through their parts. Word lists
 * report the alternative as either found or negated, never both.
 */
using MinoDex.Model.Item.Evaluations;
using System.Collections.Generic;


namespace MinoDex.Model.Item.Evaluations
{
    public class OpenQuestionAlternativeEvaluation
    {
        public OpenQuestionAlternativeEvaluation(OpenQuestionKeywordEvaluation keywordEvaluation, string word, Range wordRange, bool neg, Range negationRange)
        {
            KeywordEvaluation = keywordEvaluation;
            Alternative = word;
            Negated = neg;
            NegationRange = negationRange;
            WordRange = wordRange;
        }

        public string Alternative { get; set; }

        public Range WordRange { get; set; }

        public Range NegationRange { get; set; }

        public OpenQuestionKeywordEvaluation KeywordEvaluation { get; set; }

        public bool Negated { get; set; }

        public virtual bool Complete => !Negated;

        public virtual int Penalty
        {
            get
            {
                int result = 0;
                if (Negated)
                {
                    // A negated match costs 1 and a clean one costs 0, so clean matches win
                    // best-alternative selection.
                    result += 1;
                }
                return result;
            }
        }

        public virtual bool Overlaps(OpenQuestionAlternativeEvaluation other)
        {
            if (other == null)
            {
                return false;
            }
            // The call is swapped here because a compound has a null WordRange of its own and must
            // test its parts against this match.
            if (other is OpenQuestionAlternativeCompoundEvaluation)
            {
                return other.Overlaps(this);
            }
            // Both ranges must be non-null; the test is half-open, so [2,4) and [4,6) do not
            // overlap.
            return WordRange.Overlaps(other.WordRange);
        }

        public virtual int Order() => WordRange.From;

        public virtual bool Partial() => false;

        public virtual bool SecondNegated() => false;

        /// <summary>
        /// Each access builds a new list, so changing the result does not change the evaluation.
        /// </summary>
        public virtual IList<string> NonNegatedWords => Negated ? new List<string>() : new List<string>() { Alternative };

        public virtual IList<string> NegatedWords => Negated ? new List<string>() { Alternative } : new List<string>();
    }
}
