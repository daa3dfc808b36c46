/*
 * Converts a general Item into a CanvasQuestion of its own type.
 */
using MinoDex.Model.Item.Items;

namespace MinoDex.Model.Item.Converters
{
    public interface ICanvasConverter
    {
        CanvasQuestion ConvertToCanvasQuestion(Items.Item source);
    }
}
