/*
 * Whether progress is kept per individual (0) or for the whole campaign (1).
 */
namespace aQ.Domain.Enums;

public enum CampaignProgressMode
{
    Individual,
    Campaign
}
