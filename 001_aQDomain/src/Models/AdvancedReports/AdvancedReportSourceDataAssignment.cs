using aQ.Domain.Enums;

namespace aQ.Domain.Models.AdvancedReports;

public class AdvancedReportSourceDataAssignment : AdvancedReportSpecificFilterableSourceData
{
    public AdvancedReportSourceDataAssignment()
    {
        // This value marks the row as assignment data and must stay in line with the concrete
        // type.
        EntityType = AdvancedReportEntityType.Assignment;
        Filters = new HashSet<AdvancedReportSourceDataFilterAssignment>();
    }

    /// <summary>
    /// Whether to query live assignments or archived assignments.
    /// </summary>
    public AdvancedReportAssignmentStatusFilter AssignmentStatusFilter { get; set; }

    #region Navigation Properties

    /// <summary>
    /// Navigation property.
    /// </summary>
    public virtual ICollection<AdvancedReportSourceDataFilterAssignment> Filters { get; set; }

    #endregion
}
