/*
 * Schedule status filter flags that combine bitwise and are serialized through EnumFlagsConverter.
 */
using aQ.Domain.Converters;
using Newtonsoft.Json;

namespace aQ.Domain.Enums;

[Flags]
[JsonConverter(typeof(EnumFlagsConverter))]
public enum AdvancedReportScheduleStatusFilter
{
    None = 0b000,
    Live = 0b001,
    Finished = 0b010,
    Archived = 0b100,
    /// <summary>
    /// All equals 0b111 (7), so it has every single status bit set.
    /// </summary>
    All = Live | Finished | Archived
}
