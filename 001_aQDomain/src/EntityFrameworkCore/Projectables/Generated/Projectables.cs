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
using System.ComponentModel;

namespace EntityFrameworkCore.Projectables.Generated
{
	/// <summary>
	/// These classes hold the expression trees that stand in for the matching members when a query
	/// is translated, so each rule must stay expressible in the query provider's terms.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	static class aQ_Domain_Models_Grading_GradingSession_IsGradable
	{
		private static global::System.Linq.Expressions.Expression<global::System.Func<global::aQ.Domain.Models.Grading.GradingSession, global::System.Boolean>> Expression()
		{
			// Gradable means not yet finished, with at least one gradable item and a session that
			// has not expired. Live grading accepts any session that has left NotStarted;
			// otherwise only Finished sessions qualify, so a Started session is never gradable
			// without live grading.
			return (@this => (!@this.Finished && ((@this.GradingTaskStage.LiveGrading && @this.PackageSession.Status != global::aQ.Domain.Enums.SessionStatus.NotStarted) || (!@this.GradingTaskStage.LiveGrading && @this.PackageSession.Status == global::aQ.Domain.Enums.SessionStatus.Finished)) && @this.GradingTaskSession.GradableItemsCount != 0) && @this.PackageSession.Status != global::aQ.Domain.Enums.SessionStatus.Expired);
		}
	}
}
namespace EntityFrameworkCore.Projectables.Generated
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	static class aQ_Domain_Models_Management_Group_ActiveUserCount
	{
		private static global::System.Linq.Expressions.Expression<global::System.Func<global::aQ.Domain.Models.Management.Group, global::System.Int32>> Expression()
		{
			// Counts only members whose user is Active; memberships of users in any other status
			// are ignored.
			return (@this => System.Linq.Enumerable.Count(System.Linq.Enumerable.Where(@this.GroupUserManagement, (global::System.Func<global::aQ.Domain.Models.Management.GroupUserManagement, global::System.Boolean>)(x => x.User.Status == global::aQ.Domain.Enums.UserStatus.Active))));
		}
	}
}
namespace EntityFrameworkCore.Projectables.Generated
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	static class aQ_Domain_Models_Planning_Schedule_CalculateScheduleStatus
	{
		private static global::System.Linq.Expressions.Expression<global::System.Func<global::aQ.Domain.Models.Planning.Schedule, global::System.DateTimeOffset, global::aQ.Domain.Enums.CalculatedScheduleStatus>> Expression()
		{
			// Only a Published schedule is refined by the reference date: strictly after
			// AccessStart and strictly before AccessStop it is Live, and from AccessStop onward
			// Finished. At exactly AccessStart, or in any other state, the stored ScheduleStateId
			// is returned cast unchanged, which relies on the state ids matching the enum values.
			return (@this, referenceDate) => ((global::aQ.Domain.Enums.CalculatedScheduleStatus)@this.ScheduleStateId == global::aQ.Domain.Enums.CalculatedScheduleStatus.Published && referenceDate > @this.AccessStart) ? (referenceDate < @this.AccessStop ? global::aQ.Domain.Enums.CalculatedScheduleStatus.Live : global::aQ.Domain.Enums.CalculatedScheduleStatus.Finished) : (global::aQ.Domain.Enums.CalculatedScheduleStatus)@this.ScheduleStateId;
		}
	}
}
namespace EntityFrameworkCore.Projectables.Generated
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	static class aQ_Domain_Models_Sessions_PackageSessions_Status
	{
		private static global::System.Linq.Expressions.Expression<global::System.Func<global::aQ.Domain.Models.Sessions.PackageSessions, global::aQ.Domain.Enums.SessionStatus>> Expression()
		{
			// Expired wins over every other state except a recorded stop: once StopDateTime is set
			// the session is Finished even if its access window has passed. An unstarted session
			// expires as soon as the effective access stop is behind UtcNow; a started one gets 24
			// extra hours, so a stop at 10:00 expires it only after 10:00 the next day.
			return (@this => ((@this.StopDateTime != null) ? false : ((@this.StartExpired || (@this.StartDateTime == null && @this.CalculatedAccessStop != null && @this.CalculatedAccessStop < global::System.DateTime.UtcNow)) || (@this.StartDateTime != null && @this.CalculatedAccessStop != null && @this.CalculatedAccessStop < global::System.DateTime.UtcNow.AddHours(-24)))) ? global::aQ.Domain.Enums.SessionStatus.Expired : ((@this.StopDateTime != null) ? global::aQ.Domain.Enums.SessionStatus.Finished : ((@this.StartDateTime == null) ? global::aQ.Domain.Enums.SessionStatus.NotStarted : global::aQ.Domain.Enums.SessionStatus.Started)));
		}
	}
}
namespace EntityFrameworkCore.Projectables.Generated
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	static class aQ_Domain_Models_Sessions_PackageSessions_CalculatedFixedEndTime
	{
		private static global::System.Linq.Expressions.Expression<global::System.Func<global::aQ.Domain.Models.Sessions.PackageSessions, global::System.Nullable<global::System.DateTimeOffset>>> Expression()
		{
			// Each Calculated* value takes the session's own value first and falls back to the
			// schedule's value; with neither it stays null. The same rule holds for access start,
			// access stop, review start and review stop below.
			return (@this => @this.FixedEndTime ?? ((@this.Schedule != null) ? @this.Schedule.FixedEndTime : null));
		}
	}
}
namespace EntityFrameworkCore.Projectables.Generated
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	static class aQ_Domain_Models_Sessions_PackageSessions_CalculatedAccessStart
	{
		private static global::System.Linq.Expressions.Expression<global::System.Func<global::aQ.Domain.Models.Sessions.PackageSessions, global::System.Nullable<global::System.DateTimeOffset>>> Expression()
		{
			return (@this => @this.AccessStart ?? ((@this.Schedule != null) ? @this.Schedule.AccessStart : null));
		}
	}
}
namespace EntityFrameworkCore.Projectables.Generated
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	static class aQ_Domain_Models_Sessions_PackageSessions_CalculatedAccessStop
	{
		private static global::System.Linq.Expressions.Expression<global::System.Func<global::aQ.Domain.Models.Sessions.PackageSessions, global::System.Nullable<global::System.DateTimeOffset>>> Expression()
		{
			return (@this => @this.AccessStop ?? ((@this.Schedule != null) ? @this.Schedule.AccessStop : null));
		}
	}
}
namespace EntityFrameworkCore.Projectables.Generated
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	static class aQ_Domain_Models_Sessions_PackageSessions_CalculatedReviewEnabled
	{
		private static global::System.Linq.Expressions.Expression<global::System.Func<global::aQ.Domain.Models.Sessions.PackageSessions, global::System.Boolean>> Expression()
		{
			// An explicit ReviewEnabled on the session wins, then the schedule's flag. Without a
			// schedule, review counts as enabled only when both ReviewStart and ReviewStop are set
			// on the session.
			return (@this => @this.ReviewEnabled ?? ((@this.Schedule != null) ? @this.Schedule.ReviewEnabled : (@this.ReviewStart.HasValue && @this.ReviewStop.HasValue)));
		}
	}
}
namespace EntityFrameworkCore.Projectables.Generated
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	static class aQ_Domain_Models_Sessions_PackageSessions_CalculatedReviewStart
	{
		private static global::System.Linq.Expressions.Expression<global::System.Func<global::aQ.Domain.Models.Sessions.PackageSessions, global::System.Nullable<global::System.DateTimeOffset>>> Expression()
		{
			return (@this => @this.ReviewStart ?? ((@this.Schedule != null) ? @this.Schedule.ReviewStart : null));
		}
	}
}
namespace EntityFrameworkCore.Projectables.Generated
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	static class aQ_Domain_Models_Sessions_PackageSessions_CalculatedReviewStop
	{
		private static global::System.Linq.Expressions.Expression<global::System.Func<global::aQ.Domain.Models.Sessions.PackageSessions, global::System.Nullable<global::System.DateTimeOffset>>> Expression()
		{
			return (@this => @this.ReviewStop ?? ((@this.Schedule != null) ? @this.Schedule.ReviewStop : null));
		}
	}
}
namespace EntityFrameworkCore.Projectables.Generated
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	static class aQ_Domain_Models_Tree_TreeStructure_Path
	{
		private static global::System.Linq.Expressions.Expression<global::System.Func<global::aQ.Domain.Models.Tree.TreeStructure, global::System.String?>> Expression()
		{
			// Ancestors in a nested-set tree are the nodes of the same root whose left/right
			// bounds enclose this node's bounds, the node itself included. Ordering by LeftValue
			// puts the root first, so a node 7 under 3 under 1 yields "1>3>7". A node with no
			// Channel gets null rather than an empty path.
			return (@this => (@this.Channel == null) ? null : string.Join(">", System.Linq.Enumerable.Select(System.Linq.Enumerable.OrderBy(System.Linq.Enumerable.Where(@this.Channel.TreeStructures, (global::System.Func<global::aQ.Domain.Models.Tree.TreeStructure, global::System.Boolean>)(x => x.RootTreeStructureId == @this.RootTreeStructureId && x.LeftValue <= @this.LeftValue && x.RightValue >= @this.RightValue)), (global::System.Func<global::aQ.Domain.Models.Tree.TreeStructure, global::System.Int32>)(x => x.LeftValue)), (global::System.Func<global::aQ.Domain.Models.Tree.TreeStructure, global::System.Int32>)(x => x.TreeStructureId))));
		}
	}
}
namespace aQ.Domain.Models.Tree
{
	/// <summary>
	/// Record kept after an assignment is deleted: the name, status and session count are copied in
	/// so it can still be read once the assignment is gone.
	/// </summary>
	public class AssignmentDeleteHistory : Domain.Models.Entity.ChannelEntity
	{
		public int AssignmentDeleteHistoryId { get; set; }
		public int AssignmentId { get; set; }
		public string AssignmentName { get; set; } = null!;
		public AssignmentLogEventType EventType { get; set; }
		public int AssignmentStatus { get; set; }
		public DateTimeOffset DeletedOn { get; set; }
		public int DeletedSessionCount { get; set; }
		public int DeletedBy { get; set; }
		public User DeletedByNavigation { get; set; } = null!;
	}
}
namespace aQ.Domain.Models.Tree
{
	/// <summary>
	/// One logged event for an assignment; EventData and Comment are optional free text.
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
	/// Link between a tree structure and a package structure; the optional TreeNodeVersionId points
	/// at a specific node version.
	/// </summary>
	public class LinkedTreestructures
	{
		public int TreeTreeStructureId { get; set; }
		public int PackageTreeStructureId { get; set; }
		public bool Active { get; set; }
		public int? TreeNodeVersionId { get; set; }
		public virtual TreeStructure PackageTreeStructure { get; set; } = null!;
		public virtual TreeStructure TreeTreeStructure { get; set; } = null!;
		public virtual TreeNodeVersion TreeNodeVersion { get; set; } = null!;
	}
}
namespace aQ.Domain.Models.Tree
{
	/// <summary>
	/// An assignment. The constructor fills most collections so they can be added to at once;
	/// LmsPublications, AssignmentLogs and TreeMetaDataKeyLibraries start out null and are only
	/// populated when loaded.
	/// </summary>
	public class Tree : Domain.Models.Entity.ChannelEntity
	{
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
		public bool IsDeleted { get; set; }
		public bool IsRecycleBin { get; set; }
		public int TreeTypeId { get; set; }
		public string? AccessCode { get; set; }
		public bool? UseHtml5player { get; set; }
		public bool ExportIt1000 { get; set; }
		public string Name { get; set; } = null!;
		/// <summary>
		/// Points at the newest root structure; null when none is recorded.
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
	/// Per-assignment settings; GradableItemsCount is the count whose zero value keeps grading
	/// sessions from being gradable.
	/// </summary>
	public class TreeContext : Domain.Models.Entity.ChannelEntity
	{
		public int TreeContextId { get; set; }
		public int TreeId { get; set; }
		public int? TreeAssignmentTemplateId { get; set; }
		public int? ThemeId { get; set; }
		public int TreeStatusId { get; set; }
		public GradingStatus GradingStatus { get; set; }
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
	/// A stored HTML export of an assignment made by one user; Html may be null.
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
	/// Join entity linking an assignment to a metadata key library; the pair of ids identifies the
	/// link.
	/// </summary>
	public class TreeMetaDataKeyLibrary
	{
		public int TreeId { get; set; }
		public int MetaDataKeyLibraryId { get; set; }
		public Tree Tree { get; set; } = null!;
		public MetaDataKeyLibraries MetaDataKeyLibrary { get; set; } = null!;
	}
}
