/*
 * Records how many seconds an asset was viewed; unlike the others, this type does not derive from
 * Interaction.
 */
using MinoDex.Model.Item.Items;

namespace MinoDex.Model.Item.Interactions
{
    public class ContentInteraction
    {
                        public int AssetId { get; set; }

                        public int SecondsViewed { get; set; }
    }
}
