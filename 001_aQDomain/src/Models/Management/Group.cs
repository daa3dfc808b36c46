/*
 * Entity for a user group: names, codes, creation and modification data, and security, schedule,
 * responsible and report-filter collections. The constructor fills all eight collections with
 * empty sets. ActiveUserCount is computed from GroupUserManagement rather than stored. GroupCode
 * has a private setter, so code outside Group cannot assign it.
 */
using aQ.Domain.Enums;
using aQ.Domain.Models.AdvancedReports;
using aQ.Domain.Models.Entity;
using aQ.Domain.Models.Planning;
using aQ.Domain.Models.Security;
using EntityFrameworkCore.Projectables;

namespace aQ.Domain.Models.Management;
public class Group : OriginTrackingEntity
{

    public Group() : base()
    {
        GroupBinaryAssetLibrarySecurity = new HashSet<GroupBinaryAssetLibrarySecurity>();
        GroupScenarioSecurity = new HashSet<GroupScenarioSecurity>();
        GroupScheduleSecurity = new HashSet<GroupScheduleSecurity>();
        GroupTreeSecurity = new HashSet<GroupTreeSecurity>();
        GroupUserManagement = new HashSet<GroupUserManagement>();
        ScheduleGroup = new HashSet<ScheduleGroup>();
        GroupResponsibles = new HashSet<GroupResponsible>();
        AdvancedReportSourceDataFilters = new HashSet<AdvancedReportSourceDataFilterGroup>();
    }

    public int GroupId { get; set; }
    public string Name { get; set; }
    public int CreatedByUserId { get; set; }
    public int? ModifiedBy { get; set; }
    public string Description { get; set; }
    public DateTimeOffset DateCreated { get; set; }
    public string AccessCode { get; set; }
    public string ExternalId { get; set; }
    public string GroupCode { get; private set; }
    /// <summary>
    /// Projectable lets EntityFrameworkCore.Projectables rewrite this expression into the query
    /// when projectables are enabled, so filtering or sorting on ActiveUserCount can run in the
    /// database. In memory it walks GroupUserManagement and reads x.User.Status, so each
    /// membership's User must be loaded or the access throws. Example: three memberships whose
    /// users are Active, Active and some other status give 2.
    /// </summary>
    [Projectable]
    public int ActiveUserCount => GroupUserManagement.Where(x => x.User.Status == UserStatus.Active).Count();

    public virtual ICollection<GroupBinaryAssetLibrarySecurity> GroupBinaryAssetLibrarySecurity { get; set; }
    public virtual ICollection<GroupScenarioSecurity> GroupScenarioSecurity { get; set; }
    public virtual ICollection<GroupScheduleSecurity> GroupScheduleSecurity { get; set; }
    public virtual ICollection<GroupTreeSecurity> GroupTreeSecurity { get; set; }
    public virtual ICollection<GroupUserManagement> GroupUserManagement { get; set; }
    public virtual ICollection<ScheduleGroup> ScheduleGroup { get; set; }
    public virtual ICollection<GroupResponsible> GroupResponsibles { get; set; }
    public virtual ICollection<AdvancedReportSourceDataFilterGroup> AdvancedReportSourceDataFilters { get; set; }
    public User CreatedByUser { get; set; }
    public DateTimeOffset? ModifiedOn { get; set; }
    public User ModifiedByUser { get; set; }
}
