using MinoDex.Model.Item.Behaviors;
using MinoDex.Model.Item.General;
using MinoDex.Model.Item.Enums;

namespace MinoDex.Model.Item.ItemParts
{
    /// <summary>
    /// A dropdown gap placed on a background picture instead of inline in text.
    /// </summary>
    public class DropdownOnBackground : Dropdown, IGapOnBackground, IRectangularPositionedObject
    {
        /// <summary>
        /// Position of the gap on the background picture
        /// </summary>
        public Point Position { get; set; }

        /// <summary>
        /// The bounds of the gap; Sizing and Width also affect its size.
        /// </summary>
        public Point[] EndPoints { get; set; }
        public GapSizing Sizing { get; set; }

        public uint Width { get; set; }

        /// <summary>
        /// A gap on the background is one line high; HotSpotRange treats the height 0 as 20.
        /// </summary>
        uint IRectangularObject.Height { get => 0; set { } }
    }
}
