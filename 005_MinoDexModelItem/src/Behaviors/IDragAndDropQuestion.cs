/*
 * Exposes the settable array of drags that a drag-and-drop question offers.
 */
using MinoDex.Model.Item.ItemParts;

namespace MinoDex.Model.Item.Behaviors
{
    public interface IDragAndDropQuestion
    {
        Drag[] Drags { get; set; }
    }
}
