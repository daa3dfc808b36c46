/*
 * Converts a general Item into a ReviseTextQuestion of its own type.
 */
using MinoDex.Model.Item.Items;

namespace MinoDex.Model.Item.Converters
{
    public interface IReviseTextConverter
    {
        ReviseTextQuestion ConvertToReviseTextQuestion(Items.Item source);
    }
}
