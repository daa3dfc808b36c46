/*
 * Feedback text with journal interactions split into booked and not-booked arrays; holds no logic.
 */
using MinoDex.Model.Item.Interactions;

namespace MinoDex.Model.Item.ItemParts
{
    public class JournalFeedback
    {
        public string Text { get; set; }
        public JournalInteractionBase[] Booked { get; set; }
        public JournalInteractionBase[] NotBooked { get; set; }

    }
}
