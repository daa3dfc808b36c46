/*
 * A mail campaign within a channel: sender name, address and reply-to, subject, language and
 * template, a start time with an ending trigger, and frequency, attempt and progress modes. It
 * reaches its audience through group and user link rows and its content through ordered
 * publications and package sessions. It also holds per-user progress rows and unsubscriptions.
 */
using aQ.Domain.Enums;
using aQ.Domain.Models.Entity;
using aQ.Domain.Models.Management;
using System;
using System.Collections.Generic;

namespace aQ.Domain.Models.Edumail;

public class Campaigns : ChannelEntity
{
    public int Id { get; set; }

    public string Name { get; set; }

    public string Description { get; set; }

    public bool IsDeleted { get; set; }

    public string From { get; set; }

    public DateTimeOffset StartTime { get; set; }

    public CampaignEndingTrigger EndingTrigger { get; set; }

    /// <summary>
    /// Nullable, so a campaign can be stored without an end time.
    /// </summary>
    public DateTimeOffset? EndTime { get; set; }

    public string Subject { get; set; }

    public int TemplateId { get; set; }

    public int QuestionsDone { get; set; }

    public int QuestionsTotal { get; set; }

    public Language Language { get; set; }

    public string FromName { get; set; }

    public string ReplyTo { get; set; }

    public CampaignAttempts AttemptMode { get; set; }

    /// <summary>
    /// Plain user id of the creator; CreatedByNavigation is the matching User.
    /// </summary>
    public int CreatedBy { get; set; }

    public CampaignProgressMode ProgressMode { get; set; }

    public DateTimeOffset ModifiedOn { get; set; }

    public CampaignFrequency Frequency { get; set; }

    public Templates Template { get; set; }

    public ICollection<CampaignGroups> CampaignGroups { get; set; } = new HashSet<CampaignGroups>();

    /// <summary>
    /// Unlike the other link collections this one has no initialiser, so it stays null unless
    /// assigned or loaded.
    /// </summary>
    public ICollection<CampaignPackageSession> CampaignPackageSessions { get; set; }

    public ICollection<CampaignPublications> CampaignPublications { get; set; } = new HashSet<CampaignPublications>();

    public ICollection<CampaignUsers> CampaignUsers { get; set; } = new HashSet<CampaignUsers>();

    public ICollection<CampaignProgress> CampaignProgress { get; set; } = new HashSet<CampaignProgress>();

    public User CreatedByNavigation { get; set; }

    public ICollection<Unsubscriptions> Unsubscriptions { get; set; }
}
