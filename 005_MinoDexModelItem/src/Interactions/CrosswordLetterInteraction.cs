/*
 * Crossword interaction that pairs a Point position with a nullable letter.
 */
using MinoDex.Model.Item.General;

namespace MinoDex.Model.Item.Interactions
{

    public class CrosswordLetterInteraction : CrosswordInteraction
    {
        public Point Position { set; get; }

        public char? Letter { set; get; }
    }
}
