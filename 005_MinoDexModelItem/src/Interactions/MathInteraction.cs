/*
 * Holds a math answer or solution as LaTeX gaps keyed by GapId. TestAnswer returns the share of
 * this interaction's gaps that an answer matches exactly. Evaluate, run on an answer with the
 * solution, compares more loosely and writes the outcome into this answer's Score, Correct and
 * Feedback.
 */
using System.Linq;
using System.Text.RegularExpressions;
using MinoDex.Model.Item.Evaluations;
using MinoDex.Model.Item.ItemParts;

namespace MinoDex.Model.Item.Interactions
{
    public class MathInteraction : Interaction
    {
        public int ProblemId { get; set; }

        public int? AssetId { get; set; }

        public bool ValidForEquivalentTest { get; set; }

        public bool EvaluatedAsEquivalent { get; set; }

        public MathGapInteraction[] GapInteractions { get; set; }

        public int CalculatedMaximumScore
        {
            get
            {
                if (GapInteractions == null)
                {
                    return 0;
                }

                return GapInteractions.Length;
            }
        }

        public MathGapInteraction GetGap(int gapId)
        {
            return GapInteractions?.FirstOrDefault(i => i.GapId == gapId);
        }

        /// <summary>
        /// Each call copies the whole array; a repeated GapId is kept, and GetGap then returns the
        /// earliest.
        /// </summary>
        public void AddGap(MathGapInteraction gap)
        {
            MathGapInteraction[] added = new MathGapInteraction[] { gap };
            if (GapInteractions == null)
            {
                GapInteractions = added;
            }
            else
            {
                GapInteractions = GapInteractions.Concat(added).ToArray();
            }
        }

        /// <summary>
        /// Example: 3 gaps with 2 matched gives 2/3; matching uses MathGapInteraction.Equals, so
        /// only "{}" pairs are ignored.
        /// </summary>
        public double TestAnswer(MathInteraction answer)
        {
            if (CalculatedMaximumScore == 0)
            {
                return 0.0;
            }

            double matches = 0.0;
            foreach (MathGapInteraction gap in GapInteractions)
            {
                if (answer.GetGap(gap.GapId)?.Equals(GetGap(gap.GapId)) == true)
                {
                    matches += 1.0;
                }
            }

            return matches / GapInteractions.Length;
        }

        /// <summary>
        /// The answer takes the solution's Score, Correct and Feedback only if all solution gaps
        /// match; otherwise it gets 0, false and empty feedback. Answer gaps that are absent from
        /// the solution are not checked.
        /// </summary>
        public InteractionEvaluation Evaluate(MathInteraction solution)
        {
            bool matches = true;
            foreach (MathGapInteraction solutionGapInteraction in solution.GapInteractions)
            {
                MathGapInteraction answerGap = GetGap(solutionGapInteraction.GapId);
                MathGapInteraction solutionGap = solution.GetGap(solutionGapInteraction.GapId);
                // Each gap of the solution is checked, so a gap missing from the answer fails it.
                if (solutionGap?.GapId != answerGap?.GapId)
                {
                    matches = false;
                    continue;
                }

                // Whitespace and \cdot are dropped, so "2 \cdot x" equals "2x".
                string solutionLatex = Regex.Replace(Regex.Replace(solutionGap.LateX, "\\s", ""), "\\\\cdot", "");
                string answerLatex = Regex.Replace(Regex.Replace(answerGap.LateX, "\\s", ""), "\\\\cdot", "");
                // One extra outer brace pair on either side is accepted: "{x+1}" matches "x+1",
                // but "{{x+1}}" does not.
                if (!(solutionLatex == answerLatex || "{" + solutionLatex + "}" == answerLatex) && !(solutionLatex == "{" + answerLatex + "}"))
                {
                    matches = false;
                }
            }

            Score = matches ? solution.Score : 0f;
            Correct = solution.Correct && matches;
            Feedback = matches ? solution.Feedback : "";
            return new InteractionEvaluation(Score, Correct, solution);
        }
    }
}
