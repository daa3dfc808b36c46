/*
 * Switches between the two recording types in place and uses the generic conversion for every
 * other pair.
 */
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Items;

namespace MinoDex.Model.Item.Converters
{
    public class RecordingConverter : QuestionConverter, IRecordingConverter
    {
        public RecordingQuestion ConvertToRecordingQuestion(Items.Item source, ItemType targetType)
        {
            // Recording to AudioRecordPlayback only changes Type on the source object, which is
            // itself returned.
            if (source.Type == ItemType.Recording && targetType == ItemType.AudioRecordPlayback)
            {
                (source as RecordingQuestion).Type = ItemType.AudioRecordPlayback;
                return source as RecordingQuestion;
            }

            // The reverse also clears the markers, consecutive mode and the user-defined marker
            // flag before returning the same object.
            if (source.Type == ItemType.AudioRecordPlayback && targetType == ItemType.Recording)
            {
                (source as RecordingQuestion).Type = ItemType.Recording;
                (source as RecordingQuestion).Markers = new int[] { };
                (source as RecordingQuestion).ConsecutiveMode = false;
                (source as RecordingQuestion).HasUserDefinedMarkers = false;
                return source as RecordingQuestion;
            }

            // Same-type requests, such as Recording to Recording, also land here and get default
            // interactions.
            return ConvertToQuestion<RecordingQuestion, Interactions.RecordingInteraction>(source, targetType, true);
        }
    }
}
