/*
 * Holds a CreditsUsed count for one Month and Year as a ChannelEntity.
 */
using aQ.Domain.Models.Entity;

namespace aQ.Domain.Models.Management;

public class ChannelAIUsage : ChannelEntity
{
    public int Month { get; set; }
    public int Year { get; set; }
    public int CreditsUsed { get; set; }
}
