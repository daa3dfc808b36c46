/*
 * Holds the settings for a Cornerstone connection: the API address, the client id and secret, and
 * the material provider, material type and facilitator user to use.
 */
namespace aQ.Domain.Models.Lms;

public class CornerstoneConfiguration
{
    public string CornerStoneApiUrl { get; set; }
    public string ClientId { get; set; }
    public string ClientSecret { get; set; }
    public string MaterialProvider { get; set; }
    public string MaterialType { get; set; }
    public string FacilitatorUserId { get; set; }
}
