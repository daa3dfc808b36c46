/*
 * One URL allowed for a channel, identified by its own id and tied to the channel through
 * ChannelId.
 */
using System.ComponentModel.DataAnnotations;
using aQ.Domain.Enums;
using aQ.Domain.Models.Entity;

namespace aQ.Domain.Models.Management;

public class WhitelistedUrl
{
    public int WhitelistedUrlId { get; set; }
    public int ChannelId { get; set; }

    // Main url
    public string Url { get; set; }

    // Navigation
    public Channel Channel { get; set; }
}
