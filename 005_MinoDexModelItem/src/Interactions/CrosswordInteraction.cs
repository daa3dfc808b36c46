/*
 * Records a letter entered at a crossword position and box; Letter is nullable, so a box can hold
 * no letter.
 */
using MinoDex.Model.Item.General;
using MinoDex.Model.Item.ItemParts;

namespace MinoDex.Model.Item.Interactions
{
    public class CrosswordInteraction : Interaction
    {
        public Point Position { get; set; }
        public char? Letter { get; set; }
        public int CrosswordBoxId { get; set; }
    }
}
