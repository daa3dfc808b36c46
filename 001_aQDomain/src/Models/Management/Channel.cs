/*
 * Entity for one channel: its identity, contract limits, defaults, regional settings and
 * navigation collections to the rows linked to it. The constructor fills sixteen of the
 * twenty-eight collections with empty HashSet instances; the other twelve stay null until
 * something assigns them. The int limits such as MaxNumberOfSessions have no initializer, so a
 * channel that never sets them reads 0, while MaximumGBStorage starts at 5.
 */
using aQ.Domain.Enums;
using aQ.Domain.Models.AdvancedReports;
using aQ.Domain.Models.BinaryAssets;
using aQ.Domain.Models.Certification;
using aQ.Domain.Models.Contexts;
using aQ.Domain.Models.Dashboard;
using aQ.Domain.Models.Edumail;
using aQ.Domain.Models.Lti;
using aQ.Domain.Models.MetaData;
using aQ.Domain.Models.Modules;
using aQ.Domain.Models.Monitoring;
using aQ.Domain.Models.Offline;
using aQ.Domain.Models.Player;
using aQ.Domain.Models.Resthooks;
using aQ.Domain.Models.Security;
using aQ.Domain.Models.Settings;
using aQ.Domain.Models.Tagging;
using aQ.Domain.Models.Theming;
using aQ.Domain.Models.Tree;
using aQ.Domain.Models.Mails;

namespace aQ.Domain.Models.Management;
public class Channel
{
    /// <summary>
    /// The initializer runs before the constructor body on every new Channel, so 5 stays the value
    /// until a caller or loader sets another.
    /// </summary>
    public int MaximumGBStorage { get; set; } = 5;

    /// <summary>
    /// Starting these sets empty lets code add related rows to a new Channel without a null check;
    /// adding the same instance twice keeps one copy.
    /// </summary>
    public Channel()
    {
        Application = new HashSet<Application>();
        BinaryAssetLibraries = new HashSet<BinaryAssetLibraries>();
        ChannelAccountChartSecurity = new HashSet<ChannelAccountChartSecurity>();
        ChannelSsoUrlTemplateSecurity = new HashSet<ChannelSsoUrlTemplateSecurity>();
        Trees = new HashSet<Tree.Tree>();
        EmailTemplate = new HashSet<EmailTemplate>();
        FillGapsTextFormats = new HashSet<FillGapsTextFormats>();
        MetaDataKeyLibraries = new HashSet<MetaDataKeyLibraries>();
        OpenQuestionNegations = new HashSet<OpenQuestionNegations>();
        SubdomainNavigation = new HashSet<Subdomain>();
        User = new HashSet<User>();
        RestHootSubscriptions = new HashSet<ResthookSubscription>();
        ExportSessionAvailabilityStatus = new HashSet<ExportSessionAvailabilityStatus>();
        WhitelistedUrls = new HashSet<WhitelistedUrl>();
        AdvancedReports = new HashSet<AdvancedReport>();
        LastOpeneds = new HashSet<LastOpened>();
    }

    public int ChannelId { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    /// <summary>
    /// DateTimeOffset keeps the offset with DateCreated and ContractStartDate, so two values with
    /// different offsets still compare by the same instant.
    /// </summary>
    public DateTimeOffset DateCreated { get; set; }
    public bool IsDeleted { get; set; }
    public string Identifier { get; set; }
    public string ResultsExportUrl { get; set; }
    public string ResultsExportConfig { get; set; }
    public bool ExportToSdWorx { get; set; }
    public int DefaultUserLanguageId { get; set; }
    public string ExternalProvider { get; set; }
    public string PlayerAdminPasswordHash { get; set; }
    public int MaxNumberOfActiveUsers { get; set; }
    public int MaxNumberOfSessions { get; set; }
    public int MaxNumberOfEdumails { get; set; }
    public int MaxNumberOfConcurrentUsers { get; set; }
    public DateTimeOffset ContractStartDate { get; set; }
    public int MailClientId { get; set; }
    public Reseller Reseller { get; set; }
    /// <summary>
    /// Both enums are nullable, so a channel may have no PaymentCountry or no Sector; read them
    /// with a null check rather than assuming a default member.
    /// </summary>
    public PaymentCountry? PaymentCountry { get; set; }
    public Sector? Sector { get; set; }
    /// <summary>
    /// Plain text, stored as given; this class does not check that it names a real time zone.
    /// </summary>
    public string IanaTimeZoneId { get; set; }
    public Locale Locale { get; set; }
    public ApplicationEligibility PasswordLoginEligibility { get; set; }
    public PassingScoreType DefaultPassingScoreType { get; set; }
    public virtual Consumer Consumer { get; set; }
    public virtual EdumailMailClient EdumailMailClient { get; set; }
    public virtual Languages DefaultUserLanguage { get; set; }
    public virtual ChannelReviewAssignmentTemplate ReviewAssignmentTemplate { get; set; }

    #region foreign key
    public virtual ICollection<Application> Application { get; set; }
    public virtual ICollection<BinaryAssetLibraries> BinaryAssetLibraries { get; set; }
    public virtual ICollection<ChannelAccountChartSecurity> ChannelAccountChartSecurity { get; set; }
    /// <summary>
    /// ChannelFeatures is one of the twelve collections the constructor leaves out, along with
    /// TreeStructures, OfflinePackages, MailOverrides, Tags, Themes, ThemeVariables, Languages,
    /// TreeReviewAssignmentTemplates, ConcurrentUsers, QueueTranslations and SignInCodes. On a new
    /// Channel each is null, so assign a collection before adding to it.
    /// </summary>
    public virtual ICollection<ChannelFeature> ChannelFeatures { get; set; }
    public virtual ICollection<ChannelSsoUrlTemplateSecurity> ChannelSsoUrlTemplateSecurity { get; set; }
    public virtual ICollection<Tree.Tree> Trees { get; set; }
    public virtual ICollection<TreeStructure> TreeStructures { get; set; }
    public virtual ICollection<EmailTemplate> EmailTemplate { get; set; }
    public virtual ICollection<FillGapsTextFormats> FillGapsTextFormats { get; set; }
    public virtual ICollection<MetaDataKeyLibraries> MetaDataKeyLibraries { get; set; }
    public virtual ICollection<OpenQuestionNegations> OpenQuestionNegations { get; set; }
    public virtual ICollection<Subdomain> SubdomainNavigation { get; set; }
    public virtual ICollection<User> User { get; set; }
    public virtual ICollection<OfflinePackage> OfflinePackages { get; set; }
    public virtual ICollection<ChannelMailOverrides> MailOverrides { get; set; }
    public virtual ICollection<Tag> Tags { get; set; }
    public virtual ICollection<Theme> Themes { get; set; }
    public virtual ICollection<ThemeVariables> ThemeVariables { get; set; }
    public virtual ICollection<ResthookSubscription> RestHootSubscriptions { get; set; }
    public virtual ICollection<ExportSessionAvailabilityStatus> ExportSessionAvailabilityStatus { get; set; }
    public virtual ICollection<WhitelistedUrl> WhitelistedUrls { get; set; }
    public virtual ICollection<AdvancedReport> AdvancedReports { get; set; }
    /// <summary>
    /// Languages holds ChannelLanguage rows. This list is separate from DefaultUserLanguage, which
    /// is a single Languages reference alongside DefaultUserLanguageId.
    /// </summary>
    public virtual ICollection<ChannelLanguage> Languages { get; set; }
    public virtual ICollection<TreeReviewAssignmentTemplate> TreeReviewAssignmentTemplates { get; set; }
    public virtual ICollection<LastOpened> LastOpeneds { get; set; }
    public virtual ICollection<ConcurrentUser> ConcurrentUsers { get; set; }
    public virtual ICollection<QueuePageTranslation> QueueTranslations { get; set; }
    public virtual ICollection<SignInCode> SignInCodes { get; set; }
    #endregion foreign key
}
