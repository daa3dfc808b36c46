/*
 * Channel-level review display settings held as a ReviewTemplateData object, with who last
 * modified them and when.
 */
using System.ComponentModel.DataAnnotations.Schema;
using aQ.Domain.Models.Entity;
using aQ.Domain.Models.Management;

namespace aQ.Domain.Models.Contexts
{
    public class ChannelReviewAssignmentTemplate : ChannelEntity
    {
        public int ModifiedBy { get; set; }
        public DateTimeOffset ModifiedOn { get; set; }
        public ReviewTemplateData JsonData { get; set; }
        public virtual User ModifiedByUser { get; set; }
    }
}
