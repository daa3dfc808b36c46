/*
 * Converts a general Item into a BalanceQuestion, also given a target ItemType.
 */
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Items;

namespace MinoDex.Model.Item.Converters
{
    public interface IBalanceConverter
    {
        BalanceQuestion ConvertToBalanceQuestion(Items.Item source, ItemType type);
    }
}
