/*
 * Base journal line data: account code, optional range end code and debit or credit state.
 */
using MinoDex.Model.Item.Enums;

namespace MinoDex.Model.Item.Interactions
{
    public class JournalInteractionBase : Interaction
    {
        public string Code { get; set; }

        public string RangeEnd { get; set; }

        public State State { get; set; }
    }
}
