using MinoDex.Model.Item.Enums;

namespace MinoDex.Model.Item.ItemParts
{
    /// <summary>
    /// A rectangular hotspot of Width by Height from Position.
    /// </summary>
    public class RectangleHotspot : Hotspot
    {
        public int Width { get; set; }

        public int Height { get; set; }

        public override HotspotType Type
        {
            get => HotspotType.Rectangle;
            // The setter is empty so the type always stays Rectangle.
            protected set { }
        }
    }
}
