/*
 * Marks one user as unsubscribed from one campaign, identified by both ids.
 */
using aQ.Domain.Models.Management;

namespace aQ.Domain.Models.Edumail;

public class Unsubscriptions
{
    public int CampaignId { get; set; }

    public int UserId { get; set; }

    public User User { get; set; }

    public Campaigns Campaign { get; set; }
}
