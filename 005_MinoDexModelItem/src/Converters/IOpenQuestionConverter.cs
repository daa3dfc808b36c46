/*
 * Converts a general Item into an OpenQuestion of its own type.
 */
using MinoDex.Model.Item.Items;

namespace MinoDex.Model.Item.Converters
{
    public interface IOpenQuestionConverter
    {
        OpenQuestion ConvertToOpenQuestion(Items.Item source);
    }
}
