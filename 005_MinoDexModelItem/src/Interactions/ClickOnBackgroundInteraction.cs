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
    }
}
