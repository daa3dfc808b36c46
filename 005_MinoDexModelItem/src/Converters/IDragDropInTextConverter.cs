/*
 * Converts a general Item into a DragAndDropInTextQuestion of its own type.
 */
using MinoDex.Model.Item.Items;

namespace MinoDex.Model.Item.Converters
{
    public interface IDragDropInTextConverter
    {
        DragAndDropInTextQuestion ConvertToDragDropInText(Items.Item source);
    }
}
