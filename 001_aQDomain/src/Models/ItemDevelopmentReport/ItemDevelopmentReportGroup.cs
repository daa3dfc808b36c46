/*
 * Join row that shares one report with one group. The report id and the group id together identify
 * the row, giving one row per shared group.
 */
using aQ.Domain.Enums;
using aQ.Domain.Models.Entity;
using aQ.Domain.Models.Management;

namespace aQ.Domain.Models.ItemDevelopmentReport;

public class ItemDevelopmentReportGroup
{
    // Primary key
    public int ItemDevelopmentReportId { get; set; }
    public int GroupId { get; set; }

    // Navigation items
    public virtual ItemDevelopmentReport ItemDevelopmentReport { get; set; }
    public virtual Group Group { get; set; }
}
