/*
 * User source data holding a user status filter and a set of user filters.
 */
using aQ.Domain.Enums;

namespace aQ.Domain.Models.AdvancedReports;

public class AdvancedReportSourceDataUser : AdvancedReportSpecificFilterableSourceData
{
    public AdvancedReportSourceDataUser()
    {
        // Setting EntityType here and creating an empty Filters set lets new instances, such as
        // copies made by AdvancedReport.Copy, take filters at once.
        EntityType = AdvancedReportEntityType.User;
        Filters = new HashSet<AdvancedReportSourceDataFilterUser>();
    }

    public AdvancedReportUserStatusFilter UserStatusFilter { get; set; }

    #region Navigation Properties

    /// <summary>
    /// Navigation property.
    /// </summary>
    public virtual ICollection<AdvancedReportSourceDataFilterUser> Filters { get; set; }

    #endregion
}
