/*
 * Base classes for channel-owned entities: ChannelEntity adds the ChannelId key and its Channel
 * navigation, and OriginTrackingEntity adds an Origin value on top.
 */
using System.ComponentModel.DataAnnotations.Schema;
using aQ.Domain.Models.Management;

namespace aQ.Domain.Models.Entity;

public abstract class ChannelEntity
{
    public int ChannelId { get; set; }

    /// <summary>
    /// Channel to which the entity belongs.
    /// </summary>
    [ForeignKey("ChannelId")]
    public virtual Channel? Channel { get; set; }
}

public abstract class OriginTrackingEntity : ChannelEntity
{
    public Origin Origin { get; set; }
}
