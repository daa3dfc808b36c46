/*
 * Lookup row for one language, with collections of the templates, sessions, scenarios, tree nodes,
 * users, channels and translations that refer to it. The constructor starts six of the ten
 * collections empty; the last four stay null until assigned.
 */
using aQ.Domain.Models.Certification;
using aQ.Domain.Models.Scenario;
using aQ.Domain.Models.Sessions;
using aQ.Domain.Models.Settings;
using aQ.Domain.Models.Tree;

namespace aQ.Domain.Models.Management;
public class Languages
{
    public Languages()
    {
        EmailTemplate = new HashSet<EmailTemplate>();
        PackageSessions = new HashSet<PackageSessions>();
        ScenarioLanguage = new HashSet<ScenarioLanguage>();
        Template = new HashSet<Certification.Template>();
        TreeNodeLanguage = new HashSet<TreeNodeLanguage>();
        User = new HashSet<User>();
    }

    public int LanguageId { get; set; }
    public string Name { get; set; }

    public ICollection<EmailTemplate> EmailTemplate { get; set; }
    public ICollection<PackageSessions> PackageSessions { get; set; }
    public ICollection<ScenarioLanguage> ScenarioLanguage { get; set; }
    public ICollection<Certification.Template> Template { get; set; }
    public ICollection<TreeNodeLanguage> TreeNodeLanguage { get; set; }
    public ICollection<User> User { get; set; }
    /// <summary>
    /// Channel points here through DefaultUserLanguage, and ChannelLanguage through Language. These
    /// two collections hold those rows and start null on a new instance.
    /// </summary>
    public ICollection<Channel> ChannelsWithDefaultUserLanguage { get; set; }
    public ICollection<ChannelLanguage> ChannelsWithLanguageEnabled { get; set; }
    public ICollection<ItemStatusTranslation> ItemStatusTranslations { get; set; }
    public ICollection<QueuePageTranslation> QueuePageTranslations { get; set; }
}
