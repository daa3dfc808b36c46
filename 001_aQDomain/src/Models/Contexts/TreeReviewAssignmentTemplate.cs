/*
 * Per-tree review display settings held as a ReviewTemplateData object, with creator and modifier
 * tracking and an IsOverridden flag.
 */
using System.ComponentModel.DataAnnotations.Schema;
using aQ.Domain.Models.Entity;
using aQ.Domain.Models.Management;
using aQ.Domain.Models.Tree;

namespace aQ.Domain.Models.Contexts
{
    public class TreeReviewAssignmentTemplate : ChannelEntity
    {
        public int TreeId { get; set; }
        public int CreatedBy { get; set; }
        public DateTimeOffset CreatedOn { get; set; }
        public int ModifiedBy { get; set; }
        public DateTimeOffset ModifiedOn { get; set; }
        public ReviewTemplateData JsonData { get; set; }

        /// <summary>
        /// Set directly; unlike TreeAssignmentTemplate, nothing in this class computes it from the
        /// data.
        /// </summary>
        public bool IsOverridden { get; set; }

        public virtual Tree.Tree Tree { get; set; }
        public virtual User CreatedByUser { get; set; }
        public virtual User ModifiedByUser { get; set; }
    }
}
