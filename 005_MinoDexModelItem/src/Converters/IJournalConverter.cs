/*
 * Converts a general Item into a JournalQuestion of its own type.
 */
using MinoDex.Model.Item.Items;

namespace MinoDex.Model.Item.Converters
{
    public interface IJournalConverter
    {
        JournalQuestion ConvertToJournalQuestion(Items.Item source);
    }
}
