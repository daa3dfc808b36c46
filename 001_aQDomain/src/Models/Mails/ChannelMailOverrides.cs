using aQ.Domain.Models.Entity;
using aQ.Domain.Enums;

namespace aQ.Domain.Models.Mails;

/// <summary>
/// Per-channel override of one placeholder value; type and language are nullable.
/// </summary>
public class ChannelMailOverrides: ChannelEntity
{
    public int ChannelMailTemplateId { get; set; }

    public MailType? Type { get; set; }
    public Language? Language { get; set; }
    public string PlaceholderName { get; set; }
    public string PlaceholderValue { get; set; }
}
