/*
 * Converts any item into a translate question with text interactions, using only the shared
 * generic conversion with target type TranslateSentence and true last.
 */
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.Items;

namespace MinoDex.Model.Item.Converters
{
    public class TranslateSentenceQuestionConverter : QuestionConverter, ITranslateSentenceQuestionConverter
    {
        public TranslateQuestion ConvertToTranslateSentenceQuestion(Items.Item source)
        {
            return ConvertToQuestion<TranslateQuestion, TextInteraction>(source, ItemType.TranslateSentence, true);
        }
    }
}
