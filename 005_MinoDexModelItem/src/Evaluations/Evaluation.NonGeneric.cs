using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.Interfaces;

namespace MinoDex.Model.Item.Evaluations
{
    /// <summary>
    /// The effective Score may exceed MaximumScore, because an override is not checked against it.
    /// </summary>
    public class Evaluation
    {
        /// <summary>
        /// The maximum score if everything was answered correctly
        /// </summary>
        public float MaximumScore { get; set; }

        /// <summary>
        /// The score computed with all answered items
        /// </summary>
        public float AutomaticScore { get; set; }

        /// <summary>
        /// Refers to the request for automatic grading
        /// </summary>
        public bool Correct { get; set; }

        /// <summary>
        /// Refers to the request for automatic grading
        /// </summary>
        public bool Answered { get; set; }

        /// <summary>
        /// A manager can score with own criteria
        /// </summary>
        public float? OverriddenScore { get; set; }

        /// <summary>
        /// The answered interactions
        /// </summary>
        public Interaction[] Interactions { get; set; }
        
        /// <summary>
        /// The overridden score when set and non-zero, otherwise the automatic score
        /// </summary>
        public float Score => OverriddenScore.HasValue && OverriddenScore.Value != 0 ? OverriddenScore.Value : AutomaticScore;
        
        /// <summary>
        /// Interactions always starts null and must be assigned separately. The score argument
        /// becomes AutomaticScore.
        /// </summary>
        public Evaluation(float score, bool correct, bool answered, float maximumScore, float? overriddenScore = null)
        {
            OverriddenScore = overriddenScore;
            Interactions = null;
            AutomaticScore = score;
            Correct = correct;
            Answered = answered;
            MaximumScore = maximumScore;
        }

        /// <summary>
        /// Updates the User's Score for this Evaluation
        /// </summary>
        /// <param name="score">The new score to store in response to this Interaction</param>
        /// <param name="maximumScore">The new maximum score to store in response to this Interaction</param>
        public virtual void UpdateAutomaticScore(float score, float maximumScore)
        {
            // Neither OverriddenScore nor Correct is touched, so a non-zero override keeps winning
            // over the new automatic score.
            AutomaticScore = score;
            MaximumScore = maximumScore;
        }

        /// <summary>
        /// Updates the evaluation from a given answer
        /// </summary>
        /// <param name="answer">The answer</param>
        public void UpdateFromAnswer(IAnswer answer)
        {
            // Without an override on the answer, both the stored override and Correct stay as they
            // were.
            if (answer.OverriddenScore.HasValue)
            {
                // The double is narrowed to float, which can lose precision on values with many
                // digits.
                OverriddenScore = (float)answer.OverriddenScore.Value;
                // Correct is recomputed from the effective Score, so an override of 0 falls back
                // to the automatic score. Exact float equality means 9.99 against a maximum of 10
                // is not correct.
                Correct = Score == MaximumScore;
            }
        }
    }
}
