/*
 * Declares conversion of an item into a fill-gaps-on-background question, given the requested
 * target item type.
 */
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Items;

namespace MinoDex.Model.Item.Converters
{
    public interface IFillGapsOnBackgroundQuestionConverter
    {
        FillGapsOnBackgroundQuestion ConvertToFillGapsOnBackgroundQuestion(Items.Item source, ItemType type);
    }
}
