/*
 * Declares conversion of any item into a select-text question.
 */
using MinoDex.Model.Item.Items;

namespace MinoDex.Model.Item.Converters
{
    public interface ISelectTextQuestionConverter
    {
        SelectTextQuestion ConvertToSelectTextQuestion(Items.Item source);
    }
}
