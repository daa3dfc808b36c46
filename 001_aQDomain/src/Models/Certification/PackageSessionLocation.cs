/*
 * Links a package session to a location; LocationId is nullable, so a session may have no
 * location.
 */
using aQ.Domain.Models.Sessions;

namespace aQ.Domain.Models.Certification;

public partial class PackageSessionLocation
{
    public int PackageSessionId { get; set; }

    public int? LocationId { get; set; }

    public Location Location { get; set; }

    public PackageSessions PackageSession { get; set; }
}
