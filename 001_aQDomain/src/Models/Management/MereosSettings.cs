/*
 * Plain settings bag: client credentials, a user login, a numeric SchoolId and an optional
 * DefaultProfileId.
 */
namespace aQ.Domain.Models.Management;

public class MereosSettings
{
    public string ClientId { get; set; }
    public string ClientSecret { get; set; }
    public string UserName { get; set; }
    public string Password { get; set; }
    public int SchoolId { get; set; }
    public int? DefaultProfileId { get; set; }
}
