/*
 * A named location with a responsible person, title and city. It has a signature file referenced
 * by hash code and the package sessions linked to it.
 */
using System;
using aQ.Domain.Models.BinaryAssets;
using System.Collections.Generic;
using aQ.Domain.Models.Management;
using aQ.Domain.Models.Sessions;

namespace aQ.Domain.Models.Certification;

public partial class Location
{
    public int LocationId { get; set; }

    public string Name { get; set; }

    public string Responsible { get; set; }

    public Guid AccessCode { get; set; }

    /// <summary>
    /// Matches a stored file's HashCode string, not its numeric id.
    /// </summary>
    public string SignatureAssetFileHashCode { get; set; }

    public string ResponsibleTitle { get; set; }

    public string City { get; set; }

    public BinaryAssetFiles SignatureAssetFileHashCodeNavigation { get; set; }

    public ICollection<PackageSessionLocation> PackageSessionLocation { get; set; } = new HashSet<PackageSessionLocation>();
}
