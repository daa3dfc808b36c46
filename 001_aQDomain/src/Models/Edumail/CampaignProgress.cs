/*
 * One user's progress in one campaign within a channel: questions done, when the user was added
 * and an optional last-sent time.
 */
using aQ.Domain.Models.Entity;
using aQ.Domain.Models.Management;
using System;

namespace aQ.Domain.Models.Edumail;

public class CampaignProgress : ChannelEntity
{
    public int UserId { get; set; }

    public int CampaignId { get; set; }

    public int QuestionsDone { get; set; }

    public DateTimeOffset Added { get; set; }

    /// <summary>
    /// Nullable, so a progress row can exist with no send recorded.
    /// </summary>
    public DateTimeOffset? LastSent { get; set; }

    public Campaigns Campaign { get; set; } = null!;

    public User User { get; set; }
}
