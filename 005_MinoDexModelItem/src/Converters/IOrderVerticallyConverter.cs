/*
 * Converts a general Item into an OrderVerticallyQuestion, also given a target ItemType.
 */
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Items;

namespace MinoDex.Model.Item.Converters
{
    public interface IOrderVerticallyConverter
    {
        OrderVerticallyQuestion ConvertToOrderVertically(Items.Item source, ItemType targetType);
    }
}
