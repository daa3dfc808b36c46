using System.ComponentModel.DataAnnotations.Schema;
using aQ.Domain.Models.Management;

namespace aQ.Domain.Models.AdvancedReports;

/// <summary>
/// Join row that links user source data to one user; the two ids together form its key.
/// </summary>
public class AdvancedReportSourceDataFilterUser
{
    /// <summary>
    /// Key.
    /// </summary>
    public int AdvancedReportSourceDataId { get; set; }

    /// <summary>
    /// Key.
    /// </summary>
    public int UserId { get; set; }

    #region Navigation Properties

    /// <summary>
    /// Navigation property.
    /// </summary>
    public virtual AdvancedReportSourceDataUser AdvancedReportSourceData { get; set; }

    /// <summary>
    /// Navigation property.
    /// </summary>
    public virtual User User { get; set; }

    #endregion
}
