/*
 * Last-opened entry pointing at a campaign by id and reference.
 */
using aQ.Domain.Models.Edumail;

namespace aQ.Domain.Models.Dashboard
{
    public class LastOpenedCampaign : LastOpened
    {
        public int CampaignId { get; set; }
        public virtual Campaigns Campaign { get; set; }
    }
}
