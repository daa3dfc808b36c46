/*
 * Generic score holder for a question evaluated over interactions of one type. It keeps an
 * automatic score and an optional manual override, and exposes the effective score. An answer that
 * carries an override replaces the stored override and re-derives correctness from the effective
 * score.
 */
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.Interfaces;


namespace MinoDex.Model.Item.Evaluations
{
    public class Evaluation<TInteraction> where TInteraction : Interaction
    {
        public float MaximumScore { get; set; }
        public float AutomaticScore { get; set; }
        public float? OverriddenScore { get; set; }

        /// <summary>
        /// An override counts only when it is non-null and non-zero, so automatic 4 with override 0
        /// gives a score of 4.
        /// </summary>
        public float Score => OverriddenScore != null && OverriddenScore != 0f ? OverriddenScore.Value : AutomaticScore;

        public bool Correct { get; set; }
        public bool Answered { get; set; }

        public TInteraction[] Interactions { get; set; }

        public Evaluation(float score, bool correct, bool answered, float maximumScore, float? overriddenScore = null)
        {
            OverriddenScore = overriddenScore;
            // Interactions start null; no member of this class fills them.
            Interactions = null;
            AutomaticScore = score;
            Correct = correct;
            Answered = answered;
            MaximumScore = maximumScore;
        }

        public virtual void UpdateAutomaticScore(float score, float maximumScore)
        {
            AutomaticScore = score;
            MaximumScore = maximumScore;
        }

        public void UpdateFromAnswer(IAnswer<TInteraction> answer)
        {
            if (answer.OverriddenScore != null)
            {
                OverriddenScore = (float)answer.OverriddenScore;
                // Correctness is exact float equality, and a zero override falls back to the
                // automatic score before this comparison.
                Correct = Score == MaximumScore;
            }
        }
    }
}
