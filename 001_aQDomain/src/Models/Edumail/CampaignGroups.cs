/*
 * Links one campaign to one group through the pair of ids, with navigations to both.
 */
using aQ.Domain.Models.Management;

namespace aQ.Domain.Models.Edumail;

public class CampaignGroups
{
    public int GroupId { get; set; }

    public int CampaignId { get; set; }

    public Campaigns Campaign { get; set; } = null!;

    public Group Group { get; set; } = null!;
}
