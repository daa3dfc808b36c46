/*
 * Records the score, the correctness and the solution interaction for one evaluated interaction;
 * subclasses add detail and a narrower solution type.
 */
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Converters;
using MinoDex.Model.Item.Interactions;

namespace MinoDex.Model.Item.Evaluations
{
    public class InteractionEvaluation
    {
        public InteractionEvaluation(float score, bool correct, Interactions.Interaction solution)
        {
            Score = score;
            Correct = correct;
            Solution = solution;
        }

        public float Score { get; set; }
        public bool Correct { get; set; }
        public Interactions.Interaction Solution { get; set; }
    }
}
