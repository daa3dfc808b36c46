/*
 * Holds a named URL Template with a numeric Type. The constructor starts
 * ChannelSsoUrlTemplateSecurity empty; Channel holds a collection of the same type.
 */
using aQ.Domain.Models.Security;

namespace aQ.Domain.Models.Management;
public class SsoUrlTemplates
{
    public SsoUrlTemplates()
    {
        ChannelSsoUrlTemplateSecurity = new HashSet<ChannelSsoUrlTemplateSecurity>();
    }

    public int SsoUrlTemplateId { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    public string Template { get; set; }
    public int Type { get; set; }
    public ICollection<ChannelSsoUrlTemplateSecurity> ChannelSsoUrlTemplateSecurity { get; set; }
}
