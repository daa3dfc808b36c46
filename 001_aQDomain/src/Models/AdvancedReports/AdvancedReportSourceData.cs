using System.ComponentModel.DataAnnotations.Schema;
using aQ.Domain.Enums;

namespace aQ.Domain.Models.AdvancedReports;

/// <summary>
/// Base of each data tab in a report. Each subclass sets EntityType in its constructor, so the
/// value always matches the concrete type.
/// </summary>
public abstract class AdvancedReportSourceData
{
    /// <summary>
    /// Key.
    /// </summary>
    public int AdvancedReportSourceDataId { get; set; }

    /// <summary>
    /// Foreign key.
    /// </summary>
    public int AdvancedReportId { get; set; }

    /// <summary>
    /// Determines in what order tabs appear within the source data.
    /// </summary>
    public int Order { get; set; }

    /// <summary>
    /// The type of data to query.
    /// </summary>
    public AdvancedReportEntityType EntityType { get; set; }

    #region Navigation Properties

    /// <summary>
    /// Navigation property.
    /// </summary>
    public virtual AdvancedReport AdvancedReport { get; set; }

    #endregion
}
