/*
 * Models a user account: name, login and password fields with failed-attempt tracking, player and
 * back-office languages, time zone, locale, status, audit columns, and optional external-provider
 * and LTI links. Most of the class is navigation collections that reach the entities a user
 * creates, modifies, owns or is assigned to. The constructor seeds part of those collections with
 * empty HashSets, so items can be added to them on a new instance, while the rest stay null until
 * assigned or loaded. FullName and Name are computed from FirstName and LastName and have no
 * setter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using aQ.Domain.Enums;
using aQ.Domain.Models.Sessions;
using aQ.Domain.Models.Entity;
using aQ.Domain.Models.Rights;
using aQ.Domain.Models.Certification;
using aQ.Domain.Models.Contexts;
using aQ.Domain.Models.Planning;
using aQ.Domain.Models.Scenario;
using aQ.Domain.Models.Security;
using aQ.Domain.Models.Tree;
using aQ.Domain.Models.MetaData;
using aQ.Domain.Models.Lti;
using aQ.Domain.Models.Edumail;
using aQ.Domain.Models.Stem;
using aQ.Domain.Models.Adaptivity;
using aQ.Domain.Models.Notifications;
using aQ.Domain.Models.BackgroundTasks;
using aQ.Domain.Models.AdvancedReports;
using aQ.Domain.Models.BinaryAssets;


namespace aQ.Domain.Models.Management;

public class User : OriginTrackingEntity
{
    /// <summary>
    /// Only some collections are created here. Campaigns, NotificationSettings, PackageSessionLogs,
    /// BackgroundTasks, the log and delete-history collections and the review-assignment template
    /// collections are not. On a freshly constructed User those are null, and calling Add on them
    /// throws a NullReferenceException until they are assigned or loaded.
    /// </summary>
    public User()
    {
        // Each line builds a new empty HashSet, so no two User instances share a collection. A
        // HashSet keeps the same entity instance only once, even if it is added twice.
        Application = new HashSet<Application>();
        CampaignProgress = new HashSet<CampaignProgress>();
        CampaignUnsubscriptions = new HashSet<Unsubscriptions>();
        CertificateCreatedByNavigation = new HashSet<Certificate>();
        CertificateDeletedByNavigation = new HashSet<Certificate>();
        CertificateModifiedByNavigation = new HashSet<Certificate>();
        CertificateSession = new HashSet<CertificateSession>();
        GroupsCreated = new HashSet<Group>();
        GroupUserManagement = new HashSet<GroupUserManagement>();
        MetaDataKeyLibraries = new HashSet<MetaDataKeyLibraries>();
        PackageSessionNodesLog = new HashSet<PackageSessionNodesLog>();
        PackageSessionsCreatedByNavigation = new HashSet<PackageSessions>();
        PackageSessionsModifiedByNavigation = new HashSet<PackageSessions>();
        PackageSessionsUser = new HashSet<PackageSessions>();
        AssignmentTemplatesCreatedByNavigation = new HashSet<AssignmentTemplate>();
        AssignmentTemplatesModifiedByNavigation = new HashSet<AssignmentTemplate>();
        RegistrationAccessCodes = new HashSet<RegistrationAccessCodes>();
        ScheduleUser = new HashSet<ScheduleUser>();
        TemplateCreatedByNavigation = new HashSet<Certification.Template>();
        TemplateModifiedByNavigation = new HashSet<Certification.Template>();
        TreeHtmlExport = new HashSet<TreeHtmlExport>();
        TreeNodeCreatedByNavigation = new HashSet<TreeNode>();
        TreeNodeVersion = new HashSet<TreeNodeVersion>();
        TreeNodeModifiedByNavigation = new HashSet<TreeNode>();
        TreeStructureVersionCreatedByNavigation = new HashSet<TreeStructureVersion>();
        TreeStructureVersionModifiedByNavigation = new HashSet<TreeStructureVersion>();
        UserBinaryAssetLibrarySecurity = new HashSet<UserBinaryAssetLibrarySecurity>();
        UserRole = new HashSet<UserRole>();
        UserScenarioSecurity = new HashSet<UserScenarioSecurity>();
        UserScheduleSecurity = new HashSet<UserScheduleSecurity>();
        UserSettings = new HashSet<UserSettings>();
        UserTreeSecurity = new HashSet<UserTreeSecurity>();
        TreeAssignmentTemplatesCreatedByNavigation = new HashSet<TreeAssignmentTemplate>();
        TreeAssignmentTemplatesModifiedByNavigation = new HashSet<TreeAssignmentTemplate>();
        AdaptivityBlocksCreatedByNavigation = new HashSet<AdaptivityBlock>();
        AdaptivityTransitionsCreatedByNavigation = new HashSet<AdaptivityTransition>();
        AdaptivityBlocksModifiedByNavigation = new HashSet<AdaptivityBlock>();
        AdaptivityTransitionsModifiedByNavigation = new HashSet<AdaptivityTransition>();
        GroupResponsibles = new HashSet<GroupResponsible>();
        AdvancedReportsCreated = new HashSet<AdvancedReport>();
        AdvancedReportsModified = new HashSet<AdvancedReport>();
        AdvancedReportSourceDataFilters = new HashSet<AdvancedReportSourceDataFilterUser>();
        ItemCommentNotifications = new HashSet<ItemCommentNotification>();
    }

    /// <summary>
    /// Key value that the nullable CreatedBy and ModifiedBy columns of other User rows hold;
    /// CreatedByNavigation and ModifiedByNavigation resolve those ids.
    /// </summary>
    public int UserId { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string Email { get; set; }
    /// <summary>
    /// Plain string that this type neither hashes nor checks; it keeps whatever form the login code
    /// writes.
    /// </summary>
    public string Password { get; set; }
    public DateTimeOffset? LastPasswordChange { get; set; }
    public DateTimeOffset? LastLogin { get; set; }
    /// <summary>
    /// Counter that this type never increments, resets or caps. LastFailedLoginAttempt holds the
    /// time of the latest failure.
    /// </summary>
    public int FailedLoginAttempts { get; set; }
    public DateTimeOffset? LastFailedLoginAttempt { get; set; }
    public string UserName { get; set; }
    /// <summary>
    /// The property is named PlayerLanguageId but the column is LanguageId. Raw SQL and migrations
    /// must therefore use LanguageId, and renaming the property leaves the column name unchanged.
    /// </summary>
    [Column("LanguageId")]
    public int PlayerLanguageId { get; set; }
    /// <summary>
    /// This property has no Column attribute, so, unlike PlayerLanguageId, its column name follows
    /// the property name.
    /// </summary>
    public int BackOfficeLanguageId { get; set; }
    /// <summary>
    /// Plain string; nothing here checks that it names a valid IANA zone such as Europe/Brussels.
    /// </summary>
    public string IanaTimeZoneId { get; set; }
    public Locale Locale { get; set; }
    public string Data { get; set; }
    public UserStatus Status { get; set; }
    public int? BinaryAssetId { get; set; }
    public string ExternalId { get; set; }
    public DateTimeOffset? Birthdate { get; set; }
    public string AccessCode { get; set; }
    public DateTimeOffset CreatedOn { get; set; }
    /// <summary>
    /// Nullable, so a user row can exist with no creator. CreatedByNavigation is the User this id
    /// points to, and ModifiedBy below works the same way.
    /// </summary>
    public int? CreatedBy { get; set; }
    public DateTimeOffset? ModifiedOn { get; set; }
    public int? ModifiedBy { get; set; }
    /// <summary>
    /// Has three states: true, false or null. A check such as IsSystem == true treats null like
    /// false, while IsSystem != false treats null like true, so pick the comparison with care.
    /// </summary>
    public bool? IsSystem { get; set; }
    public bool SkipOnboarding { get; set; }
    /// <summary>
    /// Null when the user has no external provider; ExternalProvider is the matching navigation.
    /// </summary>
    public int? ExternalProviderId { get; set; }

    /// <summary>
    /// Unlike the collection properties, these reference navigations are not virtual, so a proxy
    /// subclass cannot override them to load on first access.
    /// </summary>
    public ExternalProvider ExternalProvider { get; set; }
    public User CreatedByNavigation { get; set; }
    public User ModifiedByNavigation { get; set; }
    public BinaryAssets.BinaryAssets BinaryAsset { get; set; }
    public virtual ICollection<Campaigns> Campaigns { get; set; }
    public Languages PlayerLanguage { get; set; }
    public Languages BackOfficeLanguage { get; set; }

    // Full name of the user
    public string FullName => $"{FirstName} {LastName}";
    /// <summary>
    /// The other side of LtiUserData.User, held as a single reference rather than a collection.
    /// </summary>
    public LtiUserData LtiUserData { get; set; }
    public virtual ICollection<Application> Application { get; set; }
    public virtual ICollection<CampaignProgress> CampaignProgress { get; set; }
    public virtual ICollection<Unsubscriptions> CampaignUnsubscriptions { get; set; }
    public virtual ICollection<Certificate> CertificateCreatedByNavigation { get; set; }
    public virtual ICollection<Certificate> CertificateDeletedByNavigation { get; set; }
    public virtual ICollection<Certificate> CertificateModifiedByNavigation { get; set; }
    public virtual ICollection<CertificateSession> CertificateSession { get; set; }
    public virtual ICollection<Group> GroupsCreated { get; set; }
    public virtual ICollection<GroupUserManagement> GroupUserManagement { get; set; }
    public virtual ICollection<MetaDataKeyLibraries> MetaDataKeyLibraries { get; set; }
    public virtual ICollection<PackageSessionNodesFinished> PackageSessionNodesFinishedGradedByNavigation { get; set; }
    public virtual ICollection<PackageSessionNodesLog> PackageSessionNodesLog { get; set; }
    public virtual ICollection<PackageSessions> PackageSessionsCreatedByNavigation { get; set; }
    public virtual ICollection<PackageSessions> PackageSessionsModifiedByNavigation { get; set; }
    public virtual ICollection<PackageSessions> PackageSessionsUser { get; set; }
    public virtual ICollection<PackageSessionLog> PackageSessionLogs { get; set; }
    public virtual ICollection<AssignmentTemplate> AssignmentTemplatesCreatedByNavigation { get; set; }
    public virtual ICollection<AssignmentTemplate> AssignmentTemplatesModifiedByNavigation { get; set; }
    public virtual ICollection<TreeAssignmentTemplate> TreeAssignmentTemplatesCreatedByNavigation { get; set; }
    public virtual ICollection<TreeAssignmentTemplate> TreeAssignmentTemplatesModifiedByNavigation { get; set; }
    public virtual ICollection<RegistrationAccessCodes> RegistrationAccessCodes { get; set; }
    public virtual ICollection<ScheduleUser> ScheduleUser { get; set; }
    public virtual ICollection<Certification.Template> TemplateCreatedByNavigation { get; set; }
    public virtual ICollection<Certification.Template> TemplateModifiedByNavigation { get; set; }
    public virtual ICollection<TreeHtmlExport> TreeHtmlExport { get; set; }
    /// <summary>
    /// TreeNode appears in two collections here, as Certificate, PackageSessions,
    /// AssignmentTemplate and several other types do. Each collection is its own set, so a node
    /// added to one is not in the other.
    /// </summary>
    public virtual ICollection<TreeNode> TreeNodeCreatedByNavigation { get; set; }
    public virtual ICollection<TreeNodeVersion> TreeNodeVersion { get; set; }
    public virtual ICollection<AssignmentLog> AssignmentLogs { get; set; }
    public virtual ICollection<TreeNodeLog> TreeNodeLogs { get; set; }
    public virtual ICollection<AssignmentDeleteHistory> AssignmentDeleteHistoryNavigation { get; set; }
    public virtual ICollection<PackageSessionDeletedHistory> PackageSessionDeletedHistoryNavigation { get; set; }
    public virtual ICollection<TreeNode> TreeNodeModifiedByNavigation { get; set; }
    public virtual ICollection<TreeContext> TreeContextGradedByNavigation { get; set; }
    public virtual ICollection<TreeStructureVersion> TreeStructureVersionCreatedByNavigation { get; set; }
    public virtual ICollection<TreeStructureVersion> TreeStructureVersionModifiedByNavigation { get; set; }
    public virtual ICollection<UserBinaryAssetLibrarySecurity> UserBinaryAssetLibrarySecurity { get; set; }
    public virtual ICollection<UserRole> UserRole { get; set; }
    public virtual ICollection<UserScenarioSecurity> UserScenarioSecurity { get; set; }
    public virtual ICollection<UserScheduleSecurity> UserScheduleSecurity { get; set; }
    /// <summary>
    /// Inverse of UserSettings.User. UserSettings derives from ChannelEntity, and because this is a
    /// collection, one user may hold several settings rows.
    /// </summary>
    public virtual ICollection<UserSettings> UserSettings { get; set; }
    /// <summary>
    /// Inverse of UserNotificationSetting.User. Unlike UserSettings, it is not created in the
    /// constructor, so it is null on a new User until assigned or loaded.
    /// </summary>
    public virtual ICollection<UserNotificationSetting> NotificationSettings { get; set; }
    public virtual ICollection<UserTreeSecurity> UserTreeSecurity { get; set; }
    public virtual ICollection<ScheduleLog> ScheduleLog { get; set; }
    public virtual ICollection<ScenarioLog> ScenarioLogs { get; set; }
    public virtual ICollection<TreeNodeComment> TreeNodeComments { get; set; }
    public virtual ICollection<AdaptivityBlock> AdaptivityBlocksCreatedByNavigation { get; set; }
    public virtual ICollection<AdaptivityTransition> AdaptivityTransitionsCreatedByNavigation { get; set; }
    public virtual ICollection<AdaptivityBlock> AdaptivityBlocksModifiedByNavigation { get; set; }
    public virtual ICollection<AdaptivityTransition> AdaptivityTransitionsModifiedByNavigation { get; set; }
    public virtual ICollection<Notification> NotificationsByNavigation { get; set; }
    public virtual ICollection<GroupResponsible> GroupResponsibles { get; set; }
    public virtual ICollection<BaseAccessCode> ViewAccessCodesCreatedByNavigation { get; set; }
    public virtual ICollection<PreviewSession> PreviewSessionUserNavigation { get; set; }
    public virtual ICollection<SharedEntityNotification> SharedEntityNotifications { get; set; }
    public virtual ICollection<ItemCommentNotification> ItemCommentNotifications { get; set; }
    public virtual ICollection<BackgroundTask> BackgroundTasks { get; set; }
    public virtual ICollection<AdvancedReport> AdvancedReportsCreated { get; set; }
    public virtual ICollection<AdvancedReport> AdvancedReportsModified { get; set; }
    public virtual ICollection<AdvancedReportSourceDataFilterUser> AdvancedReportSourceDataFilters { get; set; }

    public virtual ICollection<ChannelReviewAssignmentTemplate> ModifiedChannelReviewAssignmentTemplates { get; set; }
    public virtual ICollection<TreeReviewAssignmentTemplate> CreatedTreeReviewAssignmentTemplates { get; set; }
    public virtual ICollection<TreeReviewAssignmentTemplate> ModifiedTreeReviewAssignmentTemplates { get; set; }

    /// <summary>
    /// Gives the same text as FullName, and neither trims. With FirstName null and LastName
    /// "Smith", both give " Smith" with a leading space; with both names null, both give a single
    /// space.
    /// </summary>
    public string Name => $"{FirstName} {LastName}";
}
