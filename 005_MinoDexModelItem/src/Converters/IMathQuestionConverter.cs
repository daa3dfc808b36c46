/*
 * Converts a general Item into a MathQuestion of its own type.
 */
using MinoDex.Model.Item.Items;

namespace MinoDex.Model.Item.Converters
{
    public interface IMathQuestionConverter
    {
        MathQuestion ConvertToMathQuestion(Items.Item source);
    }
}
