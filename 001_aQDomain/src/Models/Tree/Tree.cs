/*
 * Entity classes for assignments (trees) and the records around them: per-assignment settings,
 * event logs, deletion history, HTML exports, links between tree structures and metadata key
 * library links. Each class pairs integer id properties with object references to the related
 * entities, so an id and its matching reference describe the same row. Tree is the hub that most
 * of the other classes point back to. Under the nullable context enabled here, "= null!" marks a
 * reference as non-null while starting it as null, so it must be set before it is read.
 */
#nullable enable
using aQ.Domain.Enums;
using aQ.Domain.Models.AdvancedReports;
using aQ.Domain.Models.Contexts;
using aQ.Domain.Models.Grading;
using aQ.Domain.Models.Lms;
using aQ.Domain.Models.Management;
using aQ.Domain.Models.MetaData;
using aQ.Domain.Models.Planning;
using aQ.Domain.Models.Scenario;
using aQ.Domain.Models.Security;
using aQ.Domain.Models.Sessions;
using aQ.Domain.Models.Theming;
using aQ.Domain.Models.Tree;

namespace aQ.Domain.Models.Tree
{
	/// <summary>
	/// Snapshot of a deleted assignment, holding its id, name, status and deleted session count as
	/// plain values with no Tree reference, unlike AssignmentLog.
	/// </summary>
	public class AssignmentDeleteHistory : Domain.Models.Entity.ChannelEntity
	{
		public int AssignmentDeleteHistoryId { get; set; }
		public int AssignmentId { get; set; }
		public string AssignmentName { get; set; } = null!;
		public AssignmentLogEventType EventType { get; set; }
		/// <summary>
		/// Stored as a raw int, not as an enum like EventType.
		/// </summary>
		public int AssignmentStatus { get; set; }
		public DateTimeOffset DeletedOn { get; set; }
		public int DeletedSessionCount { get; set; }
		/// <summary>
		/// User id of the deleter; DeletedByNavigation is the matching User object.
		/// </summary>
		public int DeletedBy { get; set; }
		public User DeletedByNavigation { get; set; } = null!;
	}
}
namespace aQ.Domain.Models.Tree
{
	/// <summary>
	/// One event in an assignment's history; AssignmentId is the id behind the Assignment
	/// reference, and EventData and Comment may be absent.
	/// </summary>
	public class AssignmentLog : Domain.Models.Entity.ChannelEntity
	{
		public int AssignmentLogId { get; set; }
		public int AssignmentId { get; set; }
		public AssignmentLogEventType EventType { get; set; }
		public string? EventData { get; set; }
		public string? Comment { get; set; }
		public DateTimeOffset CreatedOn { get; set; }
		public int CreatedBy { get; set; }
		public Tree Assignment { get; set; } = null!;
		public User CreatedByNavigation { get; set; } = null!;
	}
}
namespace aQ.Domain.Models.Tree
{
	/// <summary>
	/// Link between two TreeStructure rows, one for the tree and one for the package, with an
	/// Active flag. The class has no id of its own.
	/// </summary>
	public class LinkedTreestructures
	{
		public int TreeTreeStructureId { get; set; }
		public int PackageTreeStructureId { get; set; }
		public bool Active { get; set; }
		/// <summary>
		/// Nullable, so the TreeNodeVersion reference has a target only when this id has a value.
		/// </summary>
		public int? TreeNodeVersionId { get; set; }
		public virtual TreeStructure PackageTreeStructure { get; set; } = null!;
		public virtual TreeStructure TreeTreeStructure { get; set; } = null!;
		public virtual TreeNodeVersion TreeNodeVersion { get; set; } = null!;
	}
}
namespace aQ.Domain.Models.Tree
{
	public class Tree : Domain.Models.Entity.ChannelEntity
	{
		/// <summary>
		/// Seven collections start as empty HashSets, so they can be added to at once.
		/// LmsPublications, AssignmentLogs and TreeMetaDataKeyLibraries are not set here and stay
		/// null until assigned.
		/// </summary>
		public Tree()
		{
			GroupTreeSecurity = new HashSet<GroupTreeSecurity>();
			PackageSessions = new HashSet<PackageSessions>();
			ScheduleTree = new HashSet<ScheduleTree>();
			TreeHtmlExport = new HashSet<TreeHtmlExport>();
			TreeStructure = new HashSet<TreeStructure>();
			UserTreeSecurity = new HashSet<UserTreeSecurity>();
			AdvancedReportSourceDataFilters = new HashSet<AdvancedReportSourceDataFilterAssignment>();
		}
		public int TreeId { get; set; }
		/// <summary>
		/// IsDeleted and IsRecycleBin are kept as separate flags.
		/// </summary>
		public bool IsDeleted { get; set; }
		public bool IsRecycleBin { get; set; }
		public int TreeTypeId { get; set; }
		public string? AccessCode { get; set; }
		public bool? UseHtml5player { get; set; }
		public bool ExportIt1000 { get; set; }
		public string Name { get; set; } = null!;
		/// <summary>
		/// Id behind LatestRootTreeStructure; both are null when no root structure is set.
		/// </summary>
		public int? LatestRootTreeStructureId { get; set; }
		public bool ExecuteInSeb { get; set; }
		public virtual TreeContext? TreeContext { get; set; }
		public virtual TreeSecurity? TreeSecurity { get; set; }
		public virtual TreeResultSettings? TreeResultSettings { get; set; }
		public virtual TreeType TreeType { get; set; } = null!;
		public virtual TreeStructure? LatestRootTreeStructure { get; set; }
		public virtual TreeReviewAssignmentTemplate? ReviewAssignmentTemplate { get; set; }
		public virtual ICollection<GroupTreeSecurity> GroupTreeSecurity { get; set; }
		public virtual ICollection<PackageSessions> PackageSessions { get; set; }
		public virtual ICollection<ScheduleTree> ScheduleTree { get; set; }
		public virtual ICollection<TreeHtmlExport> TreeHtmlExport { get; set; }
		public virtual ICollection<TreeStructure> TreeStructure { get; set; }
		public virtual ICollection<UserTreeSecurity> UserTreeSecurity { get; set; }
		public virtual ICollection<LmsPublication> LmsPublications { get; set; } = null!;
		public virtual ICollection<AssignmentLog> AssignmentLogs { get; set; } = null!;
		public virtual ICollection<TreeMetaDataKeyLibrary> TreeMetaDataKeyLibraries { get; set; } = null!;
		public virtual ICollection<AdvancedReportSourceDataFilterAssignment> AdvancedReportSourceDataFilters { get; set; }
	}
}
namespace aQ.Domain.Models.Tree
{
	/// <summary>
	/// Per-assignment settings keyed by TreeId: status, grading state, scenario, theme, item
	/// selection, adaptivity, streaming, passing score and interface language.
	/// </summary>
	public class TreeContext : Domain.Models.Entity.ChannelEntity
	{
		public int TreeContextId { get; set; }
		public int TreeId { get; set; }
		public int? TreeAssignmentTemplateId { get; set; }
		public int? ThemeId { get; set; }
		public int TreeStatusId { get; set; }
		public GradingStatus GradingStatus { get; set; }
		/// <summary>
		/// GradedBy and GradedOn are nullable and belong with GradedByNavigation. They describe who
		/// graded the assignment and when.
		/// </summary>
		public int? GradedBy { get; set; }
		public DateTimeOffset? GradedOn { get; set; }
		public int? ScenarioId { get; set; }
		public ItemSelectionMode ItemSelectionMode { get; set; }
		public AdaptivityType AdaptivityType { get; set; }
		public StreamingType StreamingEnabled { get; set; }
		public PassingScoreType PassingScoreType { get; set; }
		public bool LocalRecordingEnabled { get; set; }
		public int GradableItemsCount { get; set; }
		public Language? InterfaceLanguage { get; set; }
		public TreeAssignmentTemplate TreeAssignmentTemplate { get; set; } = null!;
		public Tree Tree { get; set; } = null!;
		public TreeStatus TreeStatus { get; set; } = null!;
		public User? GradedByNavigation { get; set; }
		public Theme? Theme { get; set; }
		public Domain.Models.Scenario.Scenario? Scenario { get; set; }
	}
}
namespace aQ.Domain.Models.Tree
{
	/// <summary>
	/// Generated HTML for one tree and one user, stamped with DateCreated; Html may be null.
	/// </summary>
	public class TreeHtmlExport : Domain.Models.Entity.ChannelEntity
	{
		public int TreeHtmlExportId { get; set; }
		public int TreeId { get; set; }
		public int UserId { get; set; }
		public string? Html { get; set; }
		public DateTimeOffset DateCreated { get; set; }
		public Tree Tree { get; set; } = null!;
		public User User { get; set; } = null!;
	}
}
namespace aQ.Domain.Models.Tree
{
	/// <summary>
	/// Joins a Tree to a MetaDataKeyLibraries entry using just the two ids and their references, so
	/// one tree can link to many libraries.
	/// </summary>
	public class TreeMetaDataKeyLibrary
	{
		public int TreeId { get; set; }
		public int MetaDataKeyLibraryId { get; set; }
		public Tree Tree { get; set; } = null!;
		public MetaDataKeyLibraries MetaDataKeyLibrary { get; set; } = null!;
	}
}
