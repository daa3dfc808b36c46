/*
 * Records a mail client id that belongs to a channel.
 */
using aQ.Domain.Models.Entity;

namespace aQ.Domain.Models.Edumail;
public class EdumailMailClient : ChannelEntity
{
    public int MailClientId { get; set; }
}
