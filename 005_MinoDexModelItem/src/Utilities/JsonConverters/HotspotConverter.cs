/*
 * Reads a JSON object into the hotspot subclass that its type field names. It buffers the object,
 * chooses the class, then fills it from the buffer; writing is not supported.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using MinoDex.Model.Item.Enums;
using MinoDex.Model.Item.ItemParts;

namespace MinoDex.Model.Item.Utilities.JsonConverters
{
    public class HotspotConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return typeof(Hotspot).IsAssignableFrom(objectType);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null) return null;
            var item = JObject.Load(reader);
            if (item == null) return null;

            // Lowercase "type" is checked before "Type". A missing key leaves an empty name, which
            // Enum.Parse rejects with an exception, as it does any unmatched name.
            var typeName = item["type"]?.Value<string>() ?? item["Type"]?.Value<string>() ?? "";
            var type = Enum.Parse(typeof(HotspotType), typeName);

            Hotspot hotspot = null;
            if (type is HotspotType hotspotType)
            {
                switch (hotspotType)
                {
                    case HotspotType.Circle:
                        hotspot = new CircleHotspot();
                        break;
                    case HotspotType.Rectangle:
                        hotspot = new RectangleHotspot();
                        break;
                    case HotspotType.Polygon:
                        hotspot = new PolygonHotspot();
                        break;
                }
            }

            // Reached when a parsed enum value has no case in the switch above.
            if (hotspot == null)
            {
                throw new NotImplementedException("Unknown hotspot type: " + type);
            }

            // A fresh reader over the buffered object replays every property, including the type
            // key, into the chosen instance.
            serializer.Populate(item.CreateReader(), hotspot);
            return hotspot;
        }

        public override bool CanWrite => false;

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotImplementedException();
        }
    }
}
