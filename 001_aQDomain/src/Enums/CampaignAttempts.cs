/*
 * Whether a campaign allows unlimited attempts (0) or a single one (1).
 */
namespace aQ.Domain.Enums;

public enum CampaignAttempts
{
    Unlimited,
    Once
}
