/*
 * Lookup row naming a provider type. Its constructor starts the ExternalProvider collection empty,
 * so providers can be added at once.
 */
namespace aQ.Domain.Models.Management;

public class ExternalProviderType
{
    public ExternalProviderType()
    {
        ExternalProvider = new HashSet<ExternalProvider>();
    }

    public int ExternalProviderTypeId { get; set; }
    public string Name { get; set; }

    public ICollection<ExternalProvider> ExternalProvider { get; set; }
}
