using MinoDex.Model.Item.General;

namespace MinoDex.Model.Item.Interactions
{
    public class ClickOnBackgroundInteraction : Interaction
    {
        /// <summary>
        /// The hotspot clicked on, and the exact point of the click.
        /// </summary>
        public int HotspotId { get; set; }

        public Point Position { get; set; }

        /// <summary>
        /// The value of a click is the hotspot hit, not the exact point clicked.
        /// </summary>
        public override bool ValueEquals(Interaction obj, Items.Item question)
        {
            return obj is ClickOnBackgroundInteraction click && click.HotspotId == HotspotId;
        }
    }
}
