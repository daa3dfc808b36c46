/*
 * Abstract base for a request on a report: how many items are wanted from one folder tree
 * structure. Concrete subclasses add an item type or a metadata enum value.
 */
using aQ.Domain.Enums;
using aQ.Domain.Models.Entity;
using aQ.Domain.Models.Tree;

namespace aQ.Domain.Models.ItemDevelopmentReport;

public abstract class ItemDevelopmentReportRequestedItem : ChannelEntity
{
    // Primary key
    public int ItemDevelopmentReportRequestedItemId { get; set; }

    // Foreign keys
    public int ItemDevelopmentReportId { get; set; }
    public int NumberOfRequestedItems { get; set; }
    public ItemDevelopmentReportType ItemDevelopmentReportType { get; set; }
    public int FolderTreeStructureId { get; set; }

    // Navigation items
    public virtual ItemDevelopmentReport ItemDevelopmentReport { get; set; }
    public virtual TreeStructure FolderTreeStructure { get; set; } // Folder tree structure (e.g. Item groups folder)
    /// <summary>
    /// This row's ItemDevelopmentReportId and FolderTreeStructureId mirror the two key columns of
    /// ItemDevelopmentReportFolder, the link this navigation points to.
    /// </summary>
    public virtual ItemDevelopmentReportFolder ItemDevelopmentReportFolder { get; set; }
}
