/*
 * Models an item-type development report. It extends the shared report base with a collection of
 * join rows, and each join row pairs the report's id with one ItemType.
 */
using System.Collections.Generic;
using aQ.Domain.Models.ItemDevelopmentReport;
using MinoDex.Model.Common.Enums;

namespace aQ.Domain.Models.ItemDevelopmentReport;

public class ItemDevelopmentItemTypeReport : ItemDevelopmentReport
{
    /// <summary>
    /// There is no constructor here, so this collection is null until it is assigned or loaded.
    /// </summary>
    public virtual ICollection<ItemDevelopmentItemTypeReportItemType> ItemTypes { get; set; }
    public bool ItemTypeCaseSelected { get; set; } // Entire case(s) selected for item type report?

}

public class ItemDevelopmentItemTypeReportItemType
{
    public int ItemDevelopmentItemTypeReportId { get; set; }
    public ItemType ItemType { get; set; }

    public virtual ItemDevelopmentItemTypeReport ItemDevelopmentItemTypeReport { get; set; }
}
