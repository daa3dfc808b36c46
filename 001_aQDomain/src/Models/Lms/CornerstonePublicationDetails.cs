namespace aQ.Domain.Models.Lms;

/// <summary>
/// Cornerstone publication details, holding the LOID.
/// </summary>
public class CornerstonePublicationDetails
{
    public string LOID { get; set; } // Scenario type evaluation details => LOID
}
