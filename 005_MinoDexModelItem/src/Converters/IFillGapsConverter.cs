/*
 * Converts a general Item into a FillGapsQuestion of its own type.
 */
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Items;

namespace MinoDex.Model.Item.Converters
{
    public interface IFillGapsConverter
    {
        FillGapsQuestion ConvertToFillGaps(Items.Item source);
    }
}
