using System.ComponentModel.DataAnnotations.Schema;
using aQ.Domain.Models.Management;

namespace aQ.Domain.Models.AdvancedReports;

/// <summary>
/// Join row that links group source data to one group; the two ids together form its key.
/// </summary>
public class AdvancedReportSourceDataFilterGroup
{
    /// <summary>
    /// Key.
    /// </summary>
    public int AdvancedReportSourceDataId { get; set; }

    /// <summary>
    /// Key.
    /// </summary>
    public int GroupId { get; set; }

    #region Navigation Properties

    /// <summary>
    /// Navigation property.
    /// </summary>
    public virtual AdvancedReportSourceDataGroup AdvancedReportSourceData { get; set; }

    /// <summary>
    /// Navigation property.
    /// </summary>
    public virtual Group Group { get; set; }

    #endregion
}
