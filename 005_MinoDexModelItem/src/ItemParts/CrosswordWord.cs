/*
 * Describes a crossword word by its length, clue, position and direction, with a flag for showing
 * the clue.
 */
using MinoDex.Model.Item.Behaviors;
using MinoDex.Model.Item.General;

namespace MinoDex.Model.Item.ItemParts
{
    public class CrosswordWord
    {
        public int Id { get; set; }
        public uint Length { get; set; }
        public string Clue { get; set; }
        public bool ShowClue { get; set; }
        public Point Position { get; set; }
        public Enums.Direction Direction { get; set; }
    }
}
