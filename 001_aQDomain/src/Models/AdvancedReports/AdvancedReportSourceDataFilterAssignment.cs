using System.ComponentModel.DataAnnotations.Schema;

namespace aQ.Domain.Models.AdvancedReports;

/// <summary>
/// Join row that links assignment source data to one tree; both ids together form its key.
/// </summary>
public class AdvancedReportSourceDataFilterAssignment
{
    /// <summary>
    /// Key.
    /// </summary>
    public int AdvancedReportSourceDataId { get; set; }

    /// <summary>
    /// Key.
    /// </summary>
    public int TreeId { get; set; }

    #region Navigation Properties

    /// <summary>
    /// Navigation property.
    /// </summary>
    public virtual AdvancedReportSourceDataAssignment AdvancedReportSourceData { get; set; }

    /// <summary>
    /// Navigation property.
    /// </summary>
    public virtual Tree.Tree Tree { get; set; }

    #endregion
}
