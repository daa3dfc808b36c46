/*
 * Trial record: a StartDate to EndDate period, a contact's names and email, and optional mail,
 * campaign and conversion dates.
 */
using aQ.Domain.Models.Entity;

namespace aQ.Domain.Models.Management
{
    public class Trial : ChannelEntity
    {
        public int TrialId { get; set; }
        public DateTimeOffset StartDate { get; set; }
        public DateTimeOffset EndDate { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// Nullable, unlike StartDate and EndDate: null means no date is recorded yet.
        /// </summary>
        public DateTimeOffset? CreationMailSendDate { get; set; }
        public DateTimeOffset? ExpirationMailSendDate { get; set; }
        public DateTimeOffset? MailCampaignStartDate { get; set; }
        public DateTimeOffset? ConvertedDate { get; set; }
    }
}
