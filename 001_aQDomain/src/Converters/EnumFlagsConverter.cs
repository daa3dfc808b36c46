/*
 * Writes enums as their integer value and reads a JSON number back into the enum, unwrapping a
 * nullable target type first, so flag combinations round-trip as one number.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace aQ.Domain.Converters;

public class EnumFlagsConverter : StringEnumConverter
{
    public override object? ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
    {
        // Nullable type
        if (objectType.IsGenericType)
            objectType = objectType.GenericTypeArguments[0];
        
        var val = (long?)reader.Value;
        if (!val.HasValue)
            return null;

        // Parsing the numeric text accepts combined flags, so 3 becomes Live | Archived.
        return Enum.Parse(objectType, val.ToString());
    }

    public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
    {
        if (value is not Enum e)
        {
            writer.WriteNull();
            return;
        }

        writer.WriteValue(Convert.ToInt32(e));
    }
}
