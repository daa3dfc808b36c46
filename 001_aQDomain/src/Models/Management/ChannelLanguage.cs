/*
 * Links a ChannelEntity to one Languages row through LanguageId.
 */
using aQ.Domain.Models.Entity;

namespace aQ.Domain.Models.Management;

public class ChannelLanguage : ChannelEntity
{
    public int LanguageId { get; set; }
    public virtual Languages Language { get; set; }
}
