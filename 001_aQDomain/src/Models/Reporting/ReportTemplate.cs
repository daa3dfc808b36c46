/*
 * Report template based on ChannelEntity. It keeps its content as a string in Data, with an
 * integer State, an AccessCode and audit ids and times, and links to the User objects behind
 * CreatedBy and ModifiedBy.
 */
using System;
using aQ.Domain.Models.Entity;
using Newtonsoft.Json;

namespace aQ.Domain.Models.Reporting
{
    public partial class ReportTemplate : ChannelEntity
    {
        public ReportTemplate()
        {
        }

        public int ReportTemplateId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Data { get; set; }
        public int State { get; set; }
        /// <summary>
        /// Unlike the nullable ids on ReviewAssignmentTemplate, these are plain ints, so they read
        /// as 0 when unset.
        /// </summary>
        public int CreatedBy { get; set; }
        public DateTimeOffset CreatedOn { get; set; }
        public int ModifiedBy { get; set; }
        public DateTimeOffset ModifiedOn { get; set; }
        public string AccessCode { get; set; }

        public Management.User CreatedByNavigation { get; set; }
        public Management.User ModifiedByNavigation { get; set; }
    }
}
