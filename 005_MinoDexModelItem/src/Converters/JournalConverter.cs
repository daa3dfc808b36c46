/*
 * Converts any item into a journal-entry question by passing it to the inherited generic question
 * conversion with journal interactions.
 */
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.Items;

namespace MinoDex.Model.Item.Converters
{
    public class JournalConverter: QuestionConverter, IJournalConverter
    {
        public JournalQuestion ConvertToJournalQuestion(Items.Item source)
        {
            return ConvertToQuestion<JournalQuestion, JournalInteraction>(source, ItemType.JournalEntry);
        }
    }
}
