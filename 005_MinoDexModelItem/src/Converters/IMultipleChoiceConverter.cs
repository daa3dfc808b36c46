/*
 * Converts a general Item into a MultipleChoiceQuestion, also given a target ItemType.
 */
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Items;

namespace MinoDex.Model.Item.Converters
{
    public interface IMultipleChoiceConverter
    {
        MultipleChoiceQuestion ConvertToMultipleChoice(Items.Item source, ItemType targetType);
    }
}
