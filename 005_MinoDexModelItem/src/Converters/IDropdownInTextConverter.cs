/*
 * Converts a general Item into a DropdownInTextQuestion of its own type.
 */
using MinoDex.Model.Item.Items;

namespace MinoDex.Model.Item.Converters
{
    public interface IDropdownInTextConverter
    {
        DropdownInTextQuestion ConvertToDropdownInText(Items.Item source);
    }
}
