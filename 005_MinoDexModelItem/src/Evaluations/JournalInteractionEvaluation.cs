using System.Collections.Generic;
using MinoDex.Model.Item.InteractionErrors;
using MinoDex.Model.Item.Interactions;

namespace MinoDex.Model.Item.Evaluations
{
    /// <summary>
    /// Adds the journal errors found and whether the accounts matched to the base result.
    /// </summary>
    public class JournalInteractionEvaluation : InteractionEvaluation
    {
        public JournalInteractionEvaluation(float score, bool correct, JournalInteraction solution, List<JournalInteractionError> errors, bool accountMatch) : base(score, correct, solution)
        {
            this.Errors = errors;
            AccountMatch = accountMatch;
        }

        public List<JournalInteractionError> Errors { get; set; }

        public bool AccountMatch { get; set; }
    }
}
