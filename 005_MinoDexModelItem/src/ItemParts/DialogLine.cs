/*
 * One line of a dialog, tied to a participant by ParticipantId and carrying an asset and an array
 * of keyword interactions.
 */
using MinoDex.Model.Item.Behaviors;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.Items;
using MinoDex.Model.Item.General;

namespace MinoDex.Model.Item.ItemParts
{
    public class DialogLine : InteractionElement
    {
        public int ParticipantId { get; set; }
        public Asset Asset { get; set; }

        /// <summary>
        /// The keywords of the dialog line
        /// </summary>
        public KeywordInteraction[] Keywords { get; set; }
    }
}
