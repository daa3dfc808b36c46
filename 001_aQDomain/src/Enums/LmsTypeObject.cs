using aQ.Domain.Models.Lms;

namespace aQ.Domain.Enums;

/// <summary>
/// Lookup row for an LMS type, keyed by the LmsType enum value.
/// </summary>
public class LmsTypeObject
{
    #region Properties

    /// <summary>
    /// Key.
    /// </summary>
    public LmsType LmsId { get; set; }

    /// <summary>
    /// The name of the LMS type.
    /// </summary>
    public string Name { get; set; }

    #endregion

    #region Navigation Properties

    /// <summary>
    /// Navigation property.
    /// </summary>
    public virtual ICollection<LmsPublication> LmsPublications { get; set; }

    /// <summary>
    /// Navigation property.
    /// </summary>
    public virtual ICollection<LmsSession> LmsSessions { get; set; }

    #endregion
}
