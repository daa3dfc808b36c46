/*
 * Links one user directly to one campaign through the pair of ids, with navigations to both.
 */
using aQ.Domain.Models.Management;

namespace aQ.Domain.Models.Edumail;

public class CampaignUsers
{
    public int UserId { get; set; }

    public int CampaignId { get; set; }

    public Campaigns Campaign { get; set; } = null!;

    public User User { get; set; } = null!;
}
