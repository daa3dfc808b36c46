/*
 * A rectangular hotspot that stores its Width and Height as signed integers; Type always reports
 * Rectangle.
 */
using MinoDex.Model.Item.Behaviors;
using MinoDex.Model.Item.Enums;

namespace MinoDex.Model.Item.ItemParts
{
    public class RectangleHotspot : Hotspot, IRectangularPositionedObject
    {
        public int Width { get; set; }

        public int Height { get; set; }

        /// <summary>
        /// The interface view casts between int and uint, so in an unchecked context a Width of -1
        /// reads as 4294967295.
        /// </summary>
        uint IRectangularObject.Width { get => (uint)Width; set => Width = (int)value; }
        uint IRectangularObject.Height { get => (uint)Height; set => Height = (int)value; }

        public override HotspotType Type
        {
            get => HotspotType.Rectangle;
            protected set { }
        }
    }
}
