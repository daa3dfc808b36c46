/*
 * Converts a general Item into a VerbConjugationQuestion of its own type.
 */
using MinoDex.Model.Item.Items;

namespace MinoDex.Model.Item.Converters
{
    public interface IVerbConjugationQuestionConverter
    {
        VerbConjugationQuestion ConvertToVerbConjugationQuestion(Items.Item source);
    }
}
