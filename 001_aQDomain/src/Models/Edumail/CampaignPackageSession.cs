/*
 * Links one campaign to one package session through their ids; Session navigates to the
 * PackageSessions row.
 */
using aQ.Domain.Models.Sessions;

namespace aQ.Domain.Models.Edumail;

public class CampaignPackageSession
{
    public int CampaignId { get; set; }

    public int PackageSessionId { get; set; }

    public Campaigns Campaign { get; set; } = null!;

    public PackageSessions Session { get; set; } = null!;
}
