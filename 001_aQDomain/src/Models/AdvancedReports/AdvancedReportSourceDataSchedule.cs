using aQ.Domain.Enums;

namespace aQ.Domain.Models.AdvancedReports;

public class AdvancedReportSourceDataSchedule : AdvancedReportSpecificFilterableSourceData
{
    public AdvancedReportSourceDataSchedule()
    {
        // Fixes the entity type for schedule source data; the filter set starts empty so filters
        // can be added at once.
        EntityType = AdvancedReportEntityType.Schedule;
        Filters = new HashSet<AdvancedReportSourceDataFilterSchedule>();
    }

    /// <summary>
    /// Whether to query live schedules or archived schedules.
    /// </summary>
    public AdvancedReportScheduleStatusFilter ScheduleStatusFilter { get; set; }

    #region Navigation Properties

    /// <summary>
    /// Navigation property.
    /// </summary>
    public virtual ICollection<AdvancedReportSourceDataFilterSchedule> Filters { get; set; }

    #endregion
}
