/*
 * Extends an interaction evaluation with journal-specific results: a list of journal interaction
 * errors and whether the accounts matched. It views the stored solution as a journal interaction.
 * The short constructor gives an empty error list and no account match.
 */
using System.Collections.Generic;
using MinoDex.Model.Item.InteractionErrors;
using MinoDex.Model.Item.Interactions;

namespace MinoDex.Model.Item.Evaluations
{
    public class JournalInteractionEvaluation : InteractionEvaluation
    {
        public JournalInteractionEvaluation(float score, bool correct, JournalInteraction solution, List<JournalInteractionError> errors, bool accountMatch) : base(score, correct, solution)
        {
            this.Errors = errors;
            AccountMatch = accountMatch;
        }

        /// <summary>
        /// A result that matched no solution.
        /// </summary>
        public JournalInteractionEvaluation(float score, bool correct) : this(score, correct, null, new List<JournalInteractionError>(), false)
        {
        }

        /// <summary>
        /// This hides the base property with a typed view over the same stored value; reading it
        /// throws InvalidCastException if a non-journal interaction was stored through the base
        /// property.
        /// </summary>
        public new JournalInteraction Solution
        {
            get => (JournalInteraction)base.Solution;
            set => base.Solution = value;
        }

        public List<JournalInteractionError> Errors { get; set; }

        public bool AccountMatch { get; set; }
    }
}
