namespace aQ.Domain.Models.Management;

/// <summary>
/// Marks the configuration of an external sign-in provider.
/// </summary>
public interface IExternalProviderConfiguration
{
}
