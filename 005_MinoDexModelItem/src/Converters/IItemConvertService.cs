/*
 * Converts an item into the item that matches the given target ItemType.
 */
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Items;

namespace MinoDex.Model.Item.Converters
{
    public interface IItemConvertService
    {
        Items.Item ConvertItem(Items.Item item, ItemType targetType);
    }
}
