using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace aQ.Domain.Models.Lms;

/// <summary>
/// AFAS per-session details, holding the event id.
/// </summary>
public class AFASSessionDetails
{
    public int EvenementId { get; set; } // internal ID of AFAS Evenementid
}
