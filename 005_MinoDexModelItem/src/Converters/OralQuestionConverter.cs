/*
 * Converts any item into an oral question with asset interactions through the shared generic
 * conversion. Recording and audio-record-playback sources also carry their rubric score data over
 * onto the result after that conversion.
 */
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.Items;

namespace MinoDex.Model.Item.Converters
{
    public class OralQuestionConverter : QuestionConverter, IOralQuestionConverter
    {
        public OralQuestion ConvertToOralQuestion(Items.Item source)
        {
            // Rubric score data is copied only from recording and dictation questions; other sources
            // get none.
            if (source.Type == ItemType.Recording || source.Type == ItemType.AudioRecordPlayback)
            {
                // The Type check assumes the runtime class is RecordingQuestion. If it is not,
                // this cast gives null and reading RubricScoreData below throws.
                RecordingQuestion questionToConvert = source as RecordingQuestion;
                OralQuestion oralQuestion = ConvertToQuestion<OralQuestion, AssetInteraction>(source, ItemType.OralQuestion, true);
                oralQuestion.RubricScoreData = questionToConvert.RubricScoreData;

                return oralQuestion;
            }

            return ConvertToQuestion<OralQuestion, AssetInteraction>(source, ItemType.OralQuestion, true);
        }
    }
}
