/*
 * Converts a general Item into a ClickOnBackgroundQuestion of its own type.
 */
using MinoDex.Model.Item.Items;

namespace MinoDex.Model.Item.Converters
{
    public interface IClickOnBackgroundConverter
    {
        ClickOnBackgroundQuestion ConvertToClickOnBackground(Items.Item source);
    }
}
