namespace aQ.Domain.Enums;

public enum CampaignFrequencyType
{
    Daily,
    Weekly,
    /// <summary>
    /// Explicit 3 leaves 2 unused between Weekly and FiveMinutes.
    /// </summary>
    FiveMinutes = 3 //Not in UI (yet)
}
