namespace aQ.Domain.Models.Edumail;

/// <summary>
/// Entity reached only through navigation properties; its columns are mapped where it is loaded.
/// </summary>
public class CampaignFrequency
{
}
