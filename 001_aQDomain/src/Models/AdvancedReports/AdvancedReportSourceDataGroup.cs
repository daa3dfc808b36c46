/*
 * Group source data: the constructor fixes EntityType to Group and starts Filters as an empty set,
 * so AdvancedReport.Copy can add filters without a null check.
 */
using aQ.Domain.Enums;

namespace aQ.Domain.Models.AdvancedReports;

public class AdvancedReportSourceDataGroup : AdvancedReportSpecificFilterableSourceData
{
    public AdvancedReportSourceDataGroup()
    {
        EntityType = AdvancedReportEntityType.Group;
        Filters = new HashSet<AdvancedReportSourceDataFilterGroup>();
    }

    #region Navigation Properties

    /// <summary>
    /// Navigation property.
    /// </summary>
    public virtual ICollection<AdvancedReportSourceDataFilterGroup> Filters { get; set; }

    #endregion
}
