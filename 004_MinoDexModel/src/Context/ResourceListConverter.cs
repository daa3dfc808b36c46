/*
 * Turns a JSON array into a list of Resource, creating an ExternalContentResource for each element
 * whose "$type" names that class and a plain Resource for every other element. A JSON null reads
 * back as null rather than an empty list, and writing emits each element through the serializer.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using MinoDex.Model.AssignmentTemplate;

namespace MinoDex.Model.Context
{
    public class ResourceListConverter : JsonConverter<List<Resource>>
    {
        public override List<Resource> ReadJson(JsonReader reader, Type objectType, List<Resource> existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }

            var resources = new List<Resource>();

            // Children<JObject> passes over array elements that are not JSON objects, so those
            // elements produce no entry.
            foreach (JObject obj in JArray.Load(reader).Children<JObject>())
            {
                // Both the "$type" key and its value are compared ignoring case, and an element
                // with no "$type" falls to the base class.
                if (obj.TryGetValue("$type", StringComparison.OrdinalIgnoreCase, out JToken type) && string.Equals(type.Value<string>(), "MinoDex.Model.AssignmentTemplate.ExternalContentResource, MinoDex.Model", StringComparison.OrdinalIgnoreCase))
                {
                    resources.Add(obj.ToObject<ExternalContentResource>(serializer));
                }
                else
                {
                    resources.Add(obj.ToObject<Resource>(serializer));
                }
            }
            return resources;
        }

        public override void WriteJson(JsonWriter writer, List<Resource> value, JsonSerializer serializer)
        {
            // Each resource is written with the serializer's own settings; the list itself would
            // come back to this converter.
            writer.WriteStartArray();
            foreach (var resource in value)
                serializer.Serialize(writer, resource);
            writer.WriteEndArray();
        }
    }
}
