/*
 * Group status filter flags, serialized through EnumFlagsConverter, with only None (zero) defined.
 */
using aQ.Domain.Converters;
using Newtonsoft.Json;

namespace aQ.Domain.Enums;

[Flags]
[JsonConverter(typeof(EnumFlagsConverter))]
public enum AdvancedReportGroupStatusFilter
{
    None
}
