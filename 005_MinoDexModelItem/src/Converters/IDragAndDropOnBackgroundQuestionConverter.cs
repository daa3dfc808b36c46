/*
 * Declares conversion of an item into a drag-and-drop-on-background question, taking the requested
 * target item type as well.
 */
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Items;

namespace MinoDex.Model.Item.Converters
{
    public interface IDragAndDropOnBackgroundQuestionConverter
    {
        DragAndDropOnBackgroundQuestion ConvertToDragDropOnBackgroundQuestion(Items.Item source, ItemType type);
    }
}
