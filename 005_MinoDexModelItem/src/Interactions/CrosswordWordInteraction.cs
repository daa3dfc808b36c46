/*
 * Crossword interaction that holds a word id and an array of nullable letters.
 */
namespace MinoDex.Model.Item.Interactions
{

    public class CrosswordWordInteraction : CrosswordInteraction
    {
        public int WordId { get; set; }

        public char?[] Letters { get; set; }
    }
}
