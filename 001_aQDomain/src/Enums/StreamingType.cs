/*
 * Media kinds to stream, combinable as bit flags and serialized through EnumFlagsConverter with
 * Newtonsoft.Json.
 */
using aQ.Domain.Converters;
using Newtonsoft.Json;

namespace aQ.Domain.Enums;

[Flags]
[JsonConverter(typeof(EnumFlagsConverter))]
public enum StreamingType
{
    None = 0,
    Audio = 1,
    Video = 2,
    Screen = 4,
    /// <summary>
    /// All is 7, the union of the three media bits.
    /// </summary>
    All = Audio | Video | Screen
}
