/*
 * An elliptical hotspot with separate X and Y radii; its Type always reports Circle, and the
 * protected setter discards any assigned value.
 */
using MinoDex.Model.Item.Behaviors;
using MinoDex.Model.Item.Enums;

namespace MinoDex.Model.Item.ItemParts
{
    public class CircleHotspot : Hotspot, ICircularPositionedObject
    {
        public int RadiusX { get; set; }

        public int RadiusY { get; set; }

        public override HotspotType Type
        {
            get => HotspotType.Circle;
            protected set { }
        }
    }
}
