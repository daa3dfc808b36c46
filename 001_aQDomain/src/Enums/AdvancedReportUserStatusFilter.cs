/*
 * User status filter flags that combine bitwise and are serialized through EnumFlagsConverter.
 */
using aQ.Domain.Converters;
using Newtonsoft.Json;

namespace aQ.Domain.Enums;

[Flags]
[JsonConverter(typeof(EnumFlagsConverter))]
public enum AdvancedReportUserStatusFilter
{
    None = 0,
    Active = 1,
    Inactive = 2,
    Deleted = 4,
    /// <summary>
    /// All equals 7, and a filter such as Active | Deleted equals 5.
    /// </summary>
    All = Active | Inactive | Deleted
}
