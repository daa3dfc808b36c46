/*
 * Converts any item into a math-gaps question through the inherited generic question conversion,
 * using math interactions.
 */
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.Items;

namespace MinoDex.Model.Item.Converters
{
    public class MathQuestionConverter : QuestionConverter, IMathQuestionConverter
    {
        public MathQuestion ConvertToMathQuestion(Items.Item source)
        {
            return ConvertToQuestion<MathQuestion, MathInteraction>(source, ItemType.MathGaps);
        }

    }
}
