/*
 * Filters and combines lists of journal interactions. Each method builds a new list instead of
 * changing the input, and MergeAccounts uses Search to fold together entries that agree on Code,
 * PosNeg and InvoiceType.
 */
using System.Collections.Generic;
using System.Linq;
using MinoDex.Model.Item.Economatic;
using MinoDex.Model.Item.Interactions;

namespace MinoDex.Model.Item.Utilities
{
    public static class TransactionInteractionCollectionUtil
    {
        public static List<JournalInteraction> RemoveEmpty(this List<JournalInteraction> interactions)
        {
            return interactions.Where(i => !i.IsEmpty()).ToList();
        }

        /// <summary>
        /// A linear scan that returns the first entry equal to needle on all three keys, or null
        /// when none matches.
        /// </summary>
        public static JournalInteraction Search(JournalInteraction needle, List<JournalInteraction> haystack)
        {
            foreach (JournalInteraction hay in haystack)
            {
                if ((hay.Code == needle.Code) && (hay.PosNeg == needle.PosNeg) && (hay.InvoiceType == needle.InvoiceType))
                {
                    return hay;
                }
            }

            return null;
        }

        /// <summary>
        /// Keeps first-occurrence order: inputs A, B, C with C matching A give a clone of A with C
        /// merged in, then a clone of B.
        /// </summary>
        public static List<JournalInteraction> MergeAccounts(this List<JournalInteraction> interactions)
        {
            List<JournalInteraction> result = new List<JournalInteraction>();

            foreach (JournalInteraction interaction in interactions)
            {
                JournalInteraction found = TransactionInteractionCollectionUtil.Search(interaction, result);

                if (found != null)
                {
                    // Merge is called only on entries of result, which are clones, not on the
                    // caller's objects.
                    found.Merge(interaction);
                }
                else
                {
                    result.Add(interaction.Clone());
                }
            }

            return result;
        }

        public static List<JournalInteraction> RemoveInvalid(this List<JournalInteraction> interactions, AccountChart accountChart)
        {
            return interactions.Where(i => !i.Invalid(accountChart)).ToList();
        }

        public static List<JournalInteraction> RemoveZeroAmounts(this List<JournalInteraction> interactions)
        {
            return interactions.Where(i => i.Amount != 0).ToList();
        }
    }
}
