/*
 * Converts any item type that ConvertToQuestion supports into a verb conjugation question,
 * resetting interactions to their defaults.
 */
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.Items;

namespace MinoDex.Model.Item.Converters
{
    public class VerbConjugationQuestionConverter : QuestionConverter, IVerbConjugationQuestionConverter
    {
        public VerbConjugationQuestion ConvertToVerbConjugationQuestion(Items.Item source)
        {
            return ConvertToQuestion<VerbConjugationQuestion, GapInteraction>(source, ItemType.VerbConjugation, true);
        }
    }
}
