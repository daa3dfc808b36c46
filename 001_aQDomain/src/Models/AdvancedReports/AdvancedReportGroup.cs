using aQ.Domain.Models.Management;

namespace aQ.Domain.Models.AdvancedReports;

/// <summary>
/// Join entity that shares a report with a group; the two ids together form the key.
/// </summary>
public class AdvancedReportGroup
{
    #region Primary key

    /// <summary>
    /// Key.
    /// </summary>
    public int AdvancedReportId { get; set; }

    /// <summary>
    /// Foreign key. Key of grouped information.
    /// </summary>
    public int GroupId { get; set; }

    #endregion

    #region Navigation Properties

    /// <summary>
    /// Navigation property.
    /// </summary>
    public virtual AdvancedReport AdvancedReport { get; set; }

    /// <summary>
    /// Navigation property.
    /// </summary>
    public virtual Group Group { get; set; }

    #endregion
}
