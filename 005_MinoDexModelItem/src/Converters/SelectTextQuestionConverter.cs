/*
 * Converts any item into a select-text question with select-text interactions, using only the
 * shared generic conversion with true as its last argument.
 */
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.Items;

namespace MinoDex.Model.Item.Converters
{
    public class SelectTextQuestionConverter : QuestionConverter, ISelectTextQuestionConverter
    {
        public SelectTextQuestion ConvertToSelectTextQuestion(Items.Item source)
        {
            return ConvertToQuestion<SelectTextQuestion, SelectTextInteraction>(source, ItemType.SelectText, true);
        }
    }
}
