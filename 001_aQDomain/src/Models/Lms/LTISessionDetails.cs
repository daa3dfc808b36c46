using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using aQ.Domain.Enums;

namespace aQ.Domain.Models.Lms;


/// <summary>
/// Per-session LTI details.
/// </summary>
public class LTISessionDetails
{
    public int ResourceLinkId { get; set; } // internal ID of LTI Canvas instance
}
