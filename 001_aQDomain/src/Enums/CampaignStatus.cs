/*
 * Progress states of a campaign: NotStarted (0), InProgress (1) and Finished (2).
 */
namespace aQ.Domain.Enums;

public enum CampaignStatus
{
    NotStarted,
    InProgress,
    Finished
}
