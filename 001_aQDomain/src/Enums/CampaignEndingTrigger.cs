/*
 * What ends a campaign: all questions done (0) or a date (1).
 */
namespace aQ.Domain.Enums;

public enum CampaignEndingTrigger
{
    AllQuestionsDone,
    Date
}
