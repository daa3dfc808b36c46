/*
 * Declares conversion of any item into an oral question.
 */
using MinoDex.Model.Item.Items;

namespace MinoDex.Model.Item.Converters
{
    public interface IOralQuestionConverter
    {
        OralQuestion ConvertToOralQuestion(Items.Item source);
    }
}
