/*
 * Defines a fixed set of journal entry error kinds as shared static instances, each with a
 * description and a penalty from 1 to 4. Static property initializers run in textual order, so the
 * private penalties are declared before the instances that read them; an instance placed above its
 * penalty would receive 0.
 */
using MinoDex.Model.Item.ItemParts;
using MinoDex.Model.Item.Utilities;

namespace MinoDex.Model.Item.InteractionErrors
{
    public class JournalInteractionError
    {
        /// <summary>
        /// Each penalty is copied into its instance once, at type initialization; changing a
        /// penalty afterwards leaves the existing instances unchanged.
        /// </summary>
        private static int NEGATIVE_AMOUNT_ERROR_PENALTY { get; set; } = 4;

        private static int STRUCTURE_ERROR_PENALTY { get; set; } = 4;

        private static int ACCOUNT_ERROR_PENALTY { get; set; } = 2;

        private static int ACCOUNT_OUT_OF_RANGE_ERROR_PENALTY { get; set; } = 4;

        private static int AMOUNT_ERROR_PENALTY { get; set; } = 2;

        private static int INVOICETYPE_ERROR_PENALTY { get; set; } = 1;

        private static int POSITIVE_NEGATIVE_ERROR_PENALTY { get; set; } = 1;

        public static JournalInteractionError NEGATIVE_AMOUNT_ERROR { get; set; } = new JournalInteractionError("Negative amount not allowed", NEGATIVE_AMOUNT_ERROR_PENALTY);

        public static JournalInteractionError STRUCTURE_ERROR { get; set; } = new JournalInteractionError("Structure error", STRUCTURE_ERROR_PENALTY);

        public static JournalInteractionError ACCOUNT_ERROR { get; set; } = new JournalInteractionError("Account incorrect", ACCOUNT_ERROR_PENALTY);

        public static JournalInteractionError ACCOUNT_OUT_OF_RANGE_ERROR { get; set; } = new JournalInteractionError("Account out of range", ACCOUNT_OUT_OF_RANGE_ERROR_PENALTY);

        public static JournalInteractionError AMOUNT_ERROR { get; set; } = new JournalInteractionError("Amount incorrect", AMOUNT_ERROR_PENALTY);

        public static JournalInteractionError INVOICETYPE_ERROR { get; set; } = new JournalInteractionError("Invoice type incorrect", INVOICETYPE_ERROR_PENALTY);

        public static JournalInteractionError POSITIVE_NEGATIVE_ERROR { get; set; } = new JournalInteractionError("+/- incorrect", POSITIVE_NEGATIVE_ERROR_PENALTY);

        public string Description { get; set; }

        public int Penalty { get; set; }

        /// <summary>
        /// Further error kinds can be built with this constructor; description and penalty are
        /// stored as given, without checks.
        /// </summary>
        public JournalInteractionError(string description, int penalty)
        {
            Penalty = penalty;
            Description = description;
        }
    }
}
