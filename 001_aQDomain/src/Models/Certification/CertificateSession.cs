/*
 * Links a certificate to a package session within a channel, with soft-delete fields and a public
 * identifier string.
 */
using aQ.Domain.Models.Entity;
using aQ.Domain.Models.Management;
using aQ.Domain.Models.Sessions;

namespace aQ.Domain.Models.Certification;

public class CertificateSession : ChannelEntity
{
    public int PackageSessionId { get; set; }
    public int CertificateId { get; set; }
    /// <summary>
    /// Soft delete: IsDeleted marks the link, while DeletedBy and DeletedOn are nullable.
    /// </summary>
    public bool IsDeleted { get; set; }
    public int? DeletedBy { get; set; }
    public DateTimeOffset? DeletedOn { get; set; }
    public string PublicId { get; set; }

    public Certificate Certificate { get; set; }
    public User DeletedByNavigation { get; set; }
    public PackageSessions PackageSession { get; set; }
}
