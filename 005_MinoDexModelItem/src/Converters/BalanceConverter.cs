/*
 * Builds a balance question from a source item by handing the inherited generic question
 * conversion the balance question and interaction types, the item type and a true flag.
 */
using MinoDex.Model.Item.Economatic;
using MinoDex.Model.Item.Interactions;
using Newtonsoft.Json;
using MinoDex.Model.Item.Items;
using MinoDex.Model.Common.Enums;

namespace MinoDex.Model.Item.Converters
{
    public class BalanceConverter : QuestionConverter, IBalanceConverter
    {
        public BalanceQuestion ConvertToBalanceQuestion(Items.Item source, ItemType type)
        {
            return ConvertToQuestion< BalanceQuestion, BalanceInteraction>(source, type, true);
        }
    }
}
