/*
 * Holds an API client's key, secret, URL, owner and call limit. ChannelId is nullable, so an
 * application need not belong to a Channel.
 */
namespace aQ.Domain.Models.Management;
public class Application
{
    public int ApplicationId { get; set; }
    public int? ChannelId { get; set; }
    public string ApiKey { get; set; }
    public string Url { get; set; }
    public int OwnerId { get; set; }
    public byte IsTrusted { get; set; }
    public int MaximumCalls { get; set; }
    public string ApiSecret { get; set; }
    public Channel Channel { get; set; }
    public User Owner { get; set; }
}
