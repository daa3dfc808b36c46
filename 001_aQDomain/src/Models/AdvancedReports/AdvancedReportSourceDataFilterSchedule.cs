using aQ.Domain.Models.Planning;

namespace aQ.Domain.Models.AdvancedReports;

/// <summary>
/// Join row that links schedule source data to one schedule; both ids together form its key.
/// </summary>
public class AdvancedReportSourceDataFilterSchedule
{
    /// <summary>
    /// Key.
    /// </summary>
    public int AdvancedReportSourceDataId { get; set; }

    /// <summary>
    /// Key.
    /// </summary>
    public int ScheduleId { get; set; }

    #region Navigation Properties

    /// <summary>
    /// Navigation property.
    /// </summary>
    public virtual AdvancedReportSourceDataSchedule AdvancedReportSourceData { get; set; }

    /// <summary>
    /// Navigation property.
    /// </summary>
    public virtual Schedule Schedule { get; set; }

    #endregion
}
