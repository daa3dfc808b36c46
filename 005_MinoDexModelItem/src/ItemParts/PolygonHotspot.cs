/*
 * A hotspot shaped by a list of points; Type always reports Polygon and ignores any assignment.
 */
using MinoDex.Model.Item.Behaviors;
using System.Collections.Generic;
using MinoDex.Model.Item.Enums;
using MinoDex.Model.Item.General;

namespace MinoDex.Model.Item.ItemParts
{
    public class PolygonHotspot : Hotspot, IPolygonPositionedObject
    {
                        /// <summary>
                        /// Starts with an empty list, so Points is not null right after
                        /// construction.
                        /// </summary>
                        public PolygonHotspot() =>
            Points = new List<Point>();

                        public List<Point> Points { get; set; }

        public override HotspotType Type
        {
            get => HotspotType.Polygon;
            protected set { }
        }
    }
}
