/*
 * Converts an Item into a content item, returned as an Item.
 */
using MinoDex.Model.Item.Items;

namespace MinoDex.Model.Item.Converters
{
    public interface IItemConverter
    {
        Items.Item ConvertToContentItem(Items.Item item);
    }

}
