/*
 * Links one report to one folder in the tree. The report id and the folder id together identify
 * the row, and requested items can be attached to each such link.
 */
using aQ.Domain.Enums;
using aQ.Domain.Models.Entity;
using aQ.Domain.Models.Tree;
using System.Collections.Generic;

namespace aQ.Domain.Models.ItemDevelopmentReport;

public class ItemDevelopmentReportFolder
{
    // Primary key
    public int ItemDevelopmentReportId { get; set; }
    public int FolderTreeStructureId { get; set; }

    // Navigation items
    public virtual ItemDevelopmentReport ItemDevelopmentReport { get; set; }
    public virtual TreeStructure FolderTreeStructure { get; set; }
    public virtual ICollection<ItemDevelopmentReportRequestedItem> RequestedItems { get; set; }
}
