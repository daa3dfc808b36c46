/*
 * Bit flags for assignment status, sent as numbers; All combines Live and Archived as 3.
 */
using Newtonsoft.Json;

namespace aQ.Domain.Enums;

[Flags]
[JsonConverter(typeof(Converters.EnumFlagsConverter))]
public enum AdvancedReportAssignmentStatusFilter
{
    None = 0,
    Live = 1,
    Archived = 2,
    All = Live | Archived,
}
