/*
 * The base for all hotspots: an Id, a rotation Angle, a Position and a Label, with the shape
 * reported by the abstract Type.
 */
using Newtonsoft.Json;
using MinoDex.Model.Item.Behaviors;
using MinoDex.Model.Item.Enums;
using MinoDex.Model.Item.General;
using MinoDex.Model.Item.Utilities.JsonConverters;

namespace MinoDex.Model.Item.ItemParts
{
    /// <summary>
    /// Every Hotspot is serialized through HotspotConverter, since default deserialization cannot
    /// create an abstract class.
    /// </summary>
    [JsonConverter(typeof(HotspotConverter))]
    public abstract class Hotspot : IPositionedRotatableObject
    {
                        public int Id { get; set; }

                        public int Angle { get; set; }

        public abstract HotspotType Type { get; protected set; }

                        public Point Position { get; set; }

        public string Label { get; set; }
    }
}
