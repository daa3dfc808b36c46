/*
 * Extends ChannelEntity with a single NotificationClientId.
 */
using aQ.Domain.Models.Entity;

namespace aQ.Domain.Models.Edumail
{
    public class EdumailNotificationClient : ChannelEntity
    {
        #region Properties

        public int NotificationClientId { get; set; }

        #endregion
    }
}
