/*
 * Converts a general Item into a RecordingQuestion, also given a target ItemType.
 */
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Items;

namespace MinoDex.Model.Item.Converters
{
    public interface IRecordingConverter
    {
        RecordingQuestion ConvertToRecordingQuestion(Items.Item source, ItemType targetType);
    }
}
