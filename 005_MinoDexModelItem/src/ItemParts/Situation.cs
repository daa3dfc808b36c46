/*
 * A tab container used for a situation, adding nothing further.
 */
namespace MinoDex.Model.Item.ItemParts
{
    public class Situation : TabContainer
    {
                    }
}
