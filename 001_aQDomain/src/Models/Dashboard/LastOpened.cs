using aQ.Domain.Enums;
using aQ.Domain.Models.Entity;
using aQ.Domain.Models.Management;
using aQ.Domain.Models.Tree;
using System;

namespace aQ.Domain.Models.Dashboard;

/// <summary>
/// Represents an object on the dashboard that matches a last opened object of either an item, assignment, scorm assignment, adaptive assignment or grading.
/// </summary>
public abstract class LastOpened : ChannelEntity
{
    /// <summary>
    /// Primary key shared by every LastOpened subtype.
    /// </summary>
    public int LastOpenedId { get; set; }

    /// <summary>
    /// User id which last opened the entity
    /// </summary>
    public int OpenedByUserId { get; set; }

    /// <summary>
    /// User which last opened the entity
    /// </summary>
    public virtual User OpenedByUser { get; set; }

    /// <summary>
    /// Last opened type, indicating which type of entity it is
    /// </summary>
    public LastOpenedType Type { get; set; }

    /// <summary>
    /// Datetime value of when the last opened was last opened
    /// </summary>
    public DateTimeOffset OpenedOn { get; set; }

    /// <summary>
    /// ID value of tree structure corresponding to the last opened entity
    /// </summary>
    public int? TreeStructureId { get; set; }

    /// <summary>
    /// Filled in only for entry types that refer to a tree structure.
    /// </summary>
    public virtual TreeStructure? TreeStructure { get; set; }

    /// <summary>
    /// ID value of user corresponding to the last opened entity
    /// </summary>
    public int? UserId { get; set; }

    /// <summary>
    /// The user the entry refers to, which differs from OpenedByUser.
    /// </summary>
    public virtual User? User { get; set; }
}

/// <summary>
/// Subtypes with no extra fields differ only in CLR type and Type.
/// </summary>
public class LastOpenedItem : LastOpened { }

public class LastOpenedAssignment : LastOpened { }

public class LastOpenedScormAssignment : LastOpened { }

public class LastOpenedGrading : LastOpened { }

/// <summary>
/// Subtypes with an extra foreign key point to the entity that was opened.
/// </summary>
public class LastOpenedGradingTask : LastOpened
{
    public int GradingTaskId { get; set; }

    public virtual Grading.GradingTask GradingTask { get; set; }
}

public class LastOpenedAssignmentReport : LastOpened { }

public class LastOpenedUserReport : LastOpened { }

public class LastOpenedAnalysis : LastOpened { }

public class LastOpenedMonitoring : LastOpened { }

public class LastOpenedSchedule : LastOpened
{
    public int ScheduleId { get; set; }
    public virtual Planning.Schedule Schedule { get; set; }
}

public class LastOpenedAdvancedReport : LastOpened
{
    public int AdvancedReportId { get; set; }
    public virtual AdvancedReports.AdvancedReport AdvancedReport { get; set; }
}

public class LastOpenedScenario : LastOpened
{
    public int ScenarioId { get; set; }
    public virtual Scenario.Scenario Scenario { get; set; }
}

public class LastOpenedContentReviewTask : LastOpened
{
    public int ContentReviewTaskId { get; set; }
    public virtual ContentReview.ContentReviewTask ContentReviewTask { get; set; }
}

public class LastOpenedItemDevelopmentReport : LastOpened
{
    public int ItemDevelopmentReportId { get; set; }
    public virtual ItemDevelopmentReport.ItemDevelopmentReport ItemDevelopmentReport { get; set; }
}

public class LastOpenedUser : LastOpened { }
