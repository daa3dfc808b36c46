using aQ.Domain.Models.Management;

namespace aQ.Domain.Models.AdvancedReports;

/// <summary>
/// Join entity that shares a report with a single user; the two ids together form the key.
/// </summary>
public class AdvancedReportUser
{
    #region Primary key

    /// <summary>
    /// Key.
    /// </summary>
    public int AdvancedReportId { get; set; }

    /// <summary>
    /// Foreign key. Key of shared information.
    /// </summary>
    public int UserId { get; set; }

    #endregion

    #region Navigation Properties

    /// <summary>
    /// Navigation property.
    /// </summary>
    public virtual AdvancedReport AdvancedReport { get; set; }

    /// <summary>
    /// Navigation property.
    /// </summary>
    public virtual User User { get; set; }

    #endregion
}
