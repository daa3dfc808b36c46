/*
 * A gap that is also a target, adding nothing further.
 */
using MinoDex.Model.Item.Behaviors;
using MinoDex.Model.Item.Items;
using MinoDex.Model.Item.General;

namespace MinoDex.Model.Item.ItemParts
{
    public class TargetInline : Gap, ITarget
    {
            }
}
