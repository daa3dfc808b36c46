/*
 * Interaction holding selected text fragments together with a category id.
 */
using MinoDex.Model.Item.General;

namespace MinoDex.Model.Item.Interactions
{
    public class SelectTextInteraction : Interaction
    {
        public Text[] Words { get; set; }

        public int CategoryId { get; set; }
    }
}
