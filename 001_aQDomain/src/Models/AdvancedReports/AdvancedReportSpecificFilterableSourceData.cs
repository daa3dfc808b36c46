using aQ.Domain.Enums;

namespace aQ.Domain.Models.AdvancedReports;

/// <summary>
/// Base for source data that can be narrowed to a chosen list of entities through its filters.
/// </summary>
public abstract class AdvancedReportSpecificFilterableSourceData : AdvancedReportSourceData
{
    /// <summary>
    /// Whether to apply a specific filter.
    /// </summary>
    public bool SpecificFilter { get; set; }
}
