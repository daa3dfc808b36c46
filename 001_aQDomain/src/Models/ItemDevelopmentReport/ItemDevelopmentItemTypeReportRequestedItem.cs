using MinoDex.Model.Common.Enums;

namespace aQ.Domain.Models.ItemDevelopmentReport;

/// <summary>
/// Requested count for one item type inside one folder.
/// </summary>
public class ItemDevelopmentItemTypeReportRequestedItem : ItemDevelopmentReportRequestedItem
{
    public ItemType ItemType { get; set; }
    public bool ItemTypeCaseSelected { get; set; } // Entire case(s) selected for item type report?
}
