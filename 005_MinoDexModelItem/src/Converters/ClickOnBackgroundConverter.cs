/*
 * Turns a generic item into a click-on-background question through the inherited
 * ConvertToQuestion, using ItemType.ClickOnBackground and the extra true argument.
 */
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.Items;


namespace MinoDex.Model.Item.Converters
{
    public class ClickOnBackgroundConverter : QuestionConverter,IClickOnBackgroundConverter
    {
        public ClickOnBackgroundQuestion ConvertToClickOnBackground(Item.Items.Item source)
        {
            return ConvertToQuestion<ClickOnBackgroundQuestion, ClickOnBackgroundInteraction>(source, ItemType.ClickOnBackground, true);
        }
    }
}
