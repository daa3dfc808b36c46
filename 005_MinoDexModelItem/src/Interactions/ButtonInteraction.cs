/*
 * Records whether the button identified by ButtonId was selected or not.
 */
using MinoDex.Model.Item.ItemParts;

namespace MinoDex.Model.Item.Interactions
{
    public class ButtonInteraction : Interaction
    {
                        public int ButtonId { get; set; }

                        public bool Selected { get; set; }
    }
}
