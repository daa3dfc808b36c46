/*
 * A channel-scoped LTI consumer, identified by a key and paired with its secret.
 */
using System.ComponentModel.DataAnnotations;
using aQ.Domain.Models.Entity;
using aQ.Domain.Enums;

namespace aQ.Domain.Models.Lti;

public class Consumer : ChannelEntity
{
    public string Key { get; set; }
    public string Secret { get; set; }

}
