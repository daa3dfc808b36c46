/*
 * Converts a generic item into a crossword question through the shared base conversion, always
 * giving the result the square crossword item type.
 */
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.Items;

namespace MinoDex.Model.Item.Converters
{
    public class CrosswordQuestionConverter : QuestionConverter, ICrosswordQuestionConverter
    {
        public CrosswordQuestion ConvertToCrosswordQuestion(Items.Item source)
        {
            return ConvertToQuestion<CrosswordQuestion, CrosswordInteraction>(source, ItemType.SquareCrossword);
        }
    }
}
