using aQ.Domain.Models.Management;

namespace aQ.Domain.Enums;

/// <summary>
/// Lookup row for a feature, linked to channels through ChannelFeatures.
/// </summary>
public class FeatureObject
{
    #region Properties

    /// <summary>
    /// Key.
    /// </summary>
    public int FeatureId { get; set; }

    /// <summary>
    /// Name of the feature.
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// Whether the feature can be modified by an <see cref="User"/> with the administrator <see cref="RoleGeneric"/>.
    /// </summary>
    public bool ManageableByAdmin { get; set; }

    #endregion

    #region Navigation Properties

    /// <summary>
    /// Navigation property.
    /// </summary>
    public virtual ICollection<ChannelFeature> ChannelFeatures { get; set; }

    #endregion
}
