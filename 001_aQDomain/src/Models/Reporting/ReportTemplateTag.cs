/*
 * Joins a report template to a tag by their two ids, with navigations to both.
 */
using aQ.Domain.Models.Tagging;

namespace aQ.Domain.Models.Reporting
{
    public class ReportTemplateTag
    {
        public int ReportTemplateId { get; set; }
        public int TagId { get; set; }

        public ReportTemplate ReportTemplate { get; set; }
        public Tag Tag { get; set; }
    }
}
