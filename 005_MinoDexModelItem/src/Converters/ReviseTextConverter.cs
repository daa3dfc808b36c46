/*
 * Converts any item type that ConvertToQuestion supports into a revise-text question, resetting
 * interactions to defaults.
 */
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.Items;

namespace MinoDex.Model.Item.Converters
{
    public class ReviseTextConverter : QuestionConverter, IReviseTextConverter
    {
        public ReviseTextQuestion ConvertToReviseTextQuestion(Items.Item source)
        {
            return ConvertToQuestion<ReviseTextQuestion, SelectErrorInteraction>(source, ItemType.ReviseText, true);
        }
    }
}
