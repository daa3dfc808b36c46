using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using aQ.Domain.Enums;

namespace aQ.Domain.Models.Lms;

/// <summary>
/// AFAS connection settings, apparently held as JSON details for an LMS link.
/// </summary>
public class AFASConfiguration
{
    public string CustomerId { get; set; } // AFAS publication details: Subdoman
    public string SecretKey { get; set; } // Consumer Secret private key get token
    public string PublicKey { get; set; } // consumer key
    public string Token { get; set; }// authorize
    public string FreeContactFileNumber { get; set; }
   
}
