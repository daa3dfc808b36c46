/*
 * An asset interaction for canvas items that adds nothing to AssetInteraction.
 */
using MinoDex.Model.Item.General;
using MinoDex.Model.Item.ItemParts;

namespace MinoDex.Model.Item.Interactions
{
    public class CanvasInteraction : AssetInteraction
    {
            }
}
