using aQ.Domain.Enums;
using aQ.Domain.Models.Entity;
using aQ.Domain.Models.Management;
using aQ.Domain.Models.Settings;
using aQ.Domain.Models.Tree;
using System;
using System.Collections.Generic;

namespace aQ.Domain.Models.ItemDevelopmentReport;

/// <summary>
/// Base type for item type and metadata reports; ItemDevelopmentReportType tells which kind a row
/// is.
/// </summary>
public abstract class ItemDevelopmentReport : ChannelEntity
{
    public int ItemDevelopmentReportId { get; set; }

    /// <summary>
    /// The name is now equal to the name you provide when creating a report. This serves us with information 
    /// that should otherwise be logged in the logs or is forced to query heavy data to find this out.
    /// Name can be null in order to bypass database constraint. Like this, we still have downward compatability.
    /// </summary>
    public string Name { get; set; }
    public string Description { get; set; }

    public int CreatedBy { get; set; }
    public int? ModifiedBy { get; set; }
    public DateTimeOffset CreatedOn { get; set; }
    public DateTimeOffset? ModifiedOn { get; set; }
    public ItemDevelopmentReportType ItemDevelopmentReportType { get; set; }

    // --- Report-specific filter settings ---
    // These filter on the report when selecting items it served for review

    /// <summary>
    /// Filter for when an item is created on or after this date.
    /// </summary>
    public DateTimeOffset? CreatedOnStartFilter { get; set; }

    /// <summary>
    /// Filter for when an item is created before (and not on) this date.
    /// </summary>
    public DateTimeOffset? CreatedOnEndFilter { get; set; }

    /// <summary>
    /// Filter for when an item is modified on or after this date.
    /// </summary>
    public DateTimeOffset? ModifiedOnStartFilter { get; set; }

    /// <summary>
    /// Filter for when an item is modified on before (and not on) this date.
    /// </summary>
    public DateTimeOffset? ModifiedOnEndFilter { get; set; }

    /// <summary>
    /// If set, sharing this report counts all items of a case (or the standalone item if there's no case),
    /// not just the specific item that matches the filter criteria.
    /// 
    /// This is a legacy default. CountEveryItem results in complex (partially transient) temporary content library
    /// that shares items without task-contexts (mandatory for Learning Objects according to the domain model).
    /// The whole Reports feature may need a refactor, but to ensure downward compatibility (IDT default behaviour of aQaddemy 2.23.0
    /// and lower) we keep this default value to true.
    /// </summary>
    public bool CountEveryItem { get; set; }
    /// <summary>
    /// Both page-count options are off by default, so information pages are left out of the counts
    /// unless turned on.
    /// </summary>
    public bool CountCaseInformationPage { get; set; } = false;
    public bool CountInformationPage { get; set; } = false;

    // --- Navigation unsorted entities (both Item Type and Metadata reports), e.g. report-specific filter settings ---
    public virtual User CreatedByUser { get; set; }
    public virtual User ModifiedByUser { get; set; }
    public virtual ICollection<ItemDevelopmentReportUser> SharedUsers { get; set; }
    public virtual ICollection<ItemDevelopmentReportGroup> SharedGroups { get; set; }
    public virtual ICollection<ItemDevelopmentReportFolder> Folders { get; set; }
    /// <summary>
    /// Empty filter collections presumably mean no restriction, though the shown code does not
    /// prove it.
    /// </summary>
    public virtual ICollection<ItemStatus> ItemStatusesFilter  { get; set; }
    public virtual ICollection<User> CreatedByFilter { get; set; }

    /// <summary>
    /// Requested counts per folder and per type or metadata value.
    /// </summary>
    public virtual ICollection<ItemDevelopmentReportRequestedItem> RequestedItems { get; set; }
}
