/*
 * One external provider entry of a channel: names, a numeric Type linked to ExternalProviderType
 * through TypeNavigation, a Configuration string, flags and an IdentifyingClaim.
 */
using aQ.Domain.Enums;
using aQ.Domain.Models.Entity;

namespace aQ.Domain.Models.Management;

public class ExternalProvider : ChannelEntity
{
    public ExternalProvider() : base()
    { }

    public int ExternalProviderId { get; set; }
    public string Name { get; set; }
    public string DisplayName { get; set; }
    public int Type { get; set; }
    public string Configuration { get; set; }
    public bool Disabled { get; set; }
    public bool UseIdpUrl { get; set; }
    public ApplicationEligibility ApplicationEligibility { get; set; }
    public string IdentifyingClaim { get; set; }

    public ExternalProviderType TypeNavigation { get; set; }

    /// <summary>
    /// Users has no initializer and no constructor assignment, so it is null on a new instance.
    /// </summary>
    public virtual ICollection<User> Users { get; set; }
}
