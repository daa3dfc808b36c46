using MinoDex.Model.Item.Behaviors;
using MinoDex.Model.Item.General;
using MinoDex.Model.Item.Enums;

namespace MinoDex.Model.Item.ItemParts
{
    /// <summary>
    /// A typed gap placed on a background picture.
    /// </summary>
    public class TextGapOnBackground : TextGap, IGapOnBackground, IRectangularPositionedObject
    {
                        public Point Position { get; set; }
        public Point[] EndPoints { get; set; }


        /// <summary>
        /// Works with EndPoints and Width to give the gap its size.
        /// </summary>
        public GapSizing Sizing { get; set; }

        public uint Width { get; set; }

        /// <summary>
        /// A gap on the background is one line high; HotSpotRange treats the height 0 as 20.
        /// </summary>
        uint IRectangularObject.Height { get => 0; set { } }
    }
}
