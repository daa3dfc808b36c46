/*
 * Builds a fresh Newtonsoft.Json settings object on every read of Settings. Reference loops are
 * skipped and null members omitted. Dates use the Microsoft format, object type names are written
 * into the JSON, and enums are written as strings.
 */
namespace MinoDex.Model.Common.Converter;

using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

[Obsolete("This should no longer be used. The json settings don't belong in the Item Model. They belong in the application using the item model.")]
public class JsonSettings
{
    public static JsonSerializerSettings Settings => new JsonSerializerSettings
    {
        ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
        DateFormatHandling = DateFormatHandling.MicrosoftDateFormat,
        NullValueHandling = NullValueHandling.Ignore,
        TypeNameHandling = TypeNameHandling.Objects,
        Converters = { new StringEnumConverter() }
    };
}
