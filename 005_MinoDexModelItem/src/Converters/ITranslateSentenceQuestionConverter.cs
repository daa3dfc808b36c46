/*
 * Declares conversion of any item into a translate-sentence question.
 */
using MinoDex.Model.Item.Items;

namespace MinoDex.Model.Item.Converters
{
    public interface ITranslateSentenceQuestionConverter
    {
        TranslateQuestion ConvertToTranslateSentenceQuestion(Items.Item source);
    }
}
