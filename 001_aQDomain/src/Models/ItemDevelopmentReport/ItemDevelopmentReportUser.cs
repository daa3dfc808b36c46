/*
 * Join row that shares one report with one user. The report id and the user id together identify
 * the row, giving one row per shared user.
 */
using aQ.Domain.Enums;
using aQ.Domain.Models.Entity;
using aQ.Domain.Models.Management;

namespace aQ.Domain.Models.ItemDevelopmentReport;

public class ItemDevelopmentReportUser
{
    // Primary key
    public int ItemDevelopmentReportId { get; set; }
    public int UserId { get; set; }

    // Navigation items
    public virtual ItemDevelopmentReport ItemDevelopmentReport { get; set; }
    public virtual User User { get; set; }
}
