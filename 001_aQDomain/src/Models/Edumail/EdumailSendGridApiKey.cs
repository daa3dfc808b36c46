/*
 * Keeps a SendGrid API key and its key id as two strings on a ChannelEntity.
 */
using aQ.Domain.Models.Entity;
using aQ.Domain.Models.Management;

namespace aQ.Domain.Models.Edumail
{
    public class EdumailSendGridApiKey : ChannelEntity
    {
        public string SendGridApiKey { get; set; }
        public string SendGridApiKeyId { get; set; }
    }
}
