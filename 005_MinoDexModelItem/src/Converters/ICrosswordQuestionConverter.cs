/*
 * Declares conversion of any item into a crossword question, with no target type argument.
 */
using MinoDex.Model.Item.Items;

namespace MinoDex.Model.Item.Converters
{
    public interface ICrosswordQuestionConverter
    {
        CrosswordQuestion ConvertToCrosswordQuestion(Items.Item source);
    }
}
