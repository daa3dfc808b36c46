using MinoDex.Model.Item.Behaviors;
using MinoDex.Model.Item.Items;
using MinoDex.Model.Item.General;
using MinoDex.Model.Item.Enums;

namespace MinoDex.Model.Item.ItemParts
{
    /// <summary>
    /// A drop target placed on a background image, with optional polygon hotspots.
    /// </summary>
    public class TargetOnBackground : InteractionElement, ITarget, IGapOnBackground, IRectangularPositionedObject
    {
                        /// <summary>
        /// A target on background part is positioned in the relatively to the associated image which acts as a background for it. The values of <see cref="X"/> and <see cref="Y"/> properties must be in the range between 0 and 1 (middle point = 0.5).
        /// </summary>
        public Point Position { get; set; }

                        /// <summary>
        /// Defines the bounds of the gap.  
        /// When there's only 1 point given, the top left corner of the target will be positioned here.
        /// When there are multiple points given, the target will adapt its size
        /// </summary>
        public Point[] EndPoints { get; set; }

        /// <summary>
        /// Polygon areas on the background that belong to this target.
        /// </summary>
        public Polygon[] HotSpots { get; set; }


        public GapSizing Sizing { get; set; }

        public uint Width { get; set; }

        /// <summary>
        /// A gap on the background is one line high; HotSpotRange treats the height 0 as 20.
        /// </summary>
        uint IRectangularObject.Height { get => 0; set { } }

    }
}
