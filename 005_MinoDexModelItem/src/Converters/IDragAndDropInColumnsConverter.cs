/*
 * Converts a general Item into a DragAndDropInColumnsQuestion of its own type.
 */
using MinoDex.Model.Item.Items;

namespace MinoDex.Model.Item.Converters
{
    public interface IDragAndDropInColumnsConverter
    {
        DragAndDropInColumnsQuestion ConvertToDragAndDropInColumns(Items.Item source);
    }
}
