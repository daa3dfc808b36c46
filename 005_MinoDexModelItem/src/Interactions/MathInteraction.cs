using System.Linq;
using System.Text.RegularExpressions;
using MinoDex.Model.Item.Evaluations;
using MinoDex.Model.Item.ItemParts;

namespace MinoDex.Model.Item.Interactions
{
    /// <summary>
    /// Maths answer made of LaTeX gaps; the maximum score is one point for each gap.
    /// </summary>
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
            return GapInteractions?.FirstOrDefault((MathGapInteraction i) => i.GapId == gapId);
        }

        /// <summary>
        /// Replaces the array with a new one each time, so earlier references to GapInteractions
        /// keep the old array.
        /// </summary>
        public void AddGap(MathGapInteraction gap)
        {
            MathGapInteraction[] other = new MathGapInteraction[1] { gap };
            if (GapInteractions == null)
            {
                GapInteractions = other;
            }
            else
            {
                GapInteractions = GapInteractions.Concat(other).ToArray();
            }
        }

        /// <summary>
        /// Returns the fraction of this object's gaps matched by answer, e.g. 2 of 3 gives 0.667.
        /// With no gaps the result is 0.
        /// </summary>
        public double TestAnswer(MathInteraction answer)
        {
            if (CalculatedMaximumScore == 0)
            {
                return 0.0;
            }

            double num = 0.0;
            MathGapInteraction[] gapInteractions = GapInteractions;
            foreach (MathGapInteraction mathGapInteraction in gapInteractions)
            {
                if (answer.GetGap(mathGapInteraction.GapId)?.Equals(GetGap(mathGapInteraction.GapId)) == true)
                {
                    num += 1.0;
                }
            }

            return num / (double)GapInteractions.Count();
        }

        /// <summary>
        /// Compares each gap with solution after removing whitespace and \cdot. One extra outer
        /// brace pair on either side is allowed. A mismatch gives 0 points, no correctness and
        /// empty feedback.
        /// </summary>
        public InteractionEvaluation Evaluate(MathInteraction solution)
        {
            bool flag = true;
            MathGapInteraction[] gapInteractions = solution.GapInteractions;
            foreach (MathGapInteraction mathGapInteraction in gapInteractions)
            {
                MathGapInteraction gap = GetGap(mathGapInteraction.GapId);
                MathGapInteraction gap2 = solution.GetGap(mathGapInteraction.GapId);
                // Each gap of the solution is checked, so a gap missing from the answer fails it.
                if (gap2?.GapId != gap?.GapId)
                {
                    flag = false;
                    continue;
                }

                string text = Regex.Replace(Regex.Replace(gap2.LateX, "\\s", ""), "\\\\cdot", "");
                string text2 = Regex.Replace(Regex.Replace(gap.LateX, "\\s", ""), "\\\\cdot", "");
                if (!(text == text2 || "{" + text + "}" == text2) && !(text == "{" + text2 + "}"))
                {
                    flag = false;
                }
            }

            Score = (flag ? solution.Score : 0f);
            Correct = (solution.Correct && flag);
            Feedback = (flag ? solution.Feedback : "");
            return new InteractionEvaluation(Score, Correct, solution);
        }
    }
}
