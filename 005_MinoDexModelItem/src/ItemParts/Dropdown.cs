/*
 * A gap shown as a dropdown; it adds nothing to Gap.
 */
using MinoDex.Model.Item.Behaviors;
using MinoDex.Model.Item.General;

namespace MinoDex.Model.Item.ItemParts
{
    public class Dropdown : Gap
    {
            }
}
