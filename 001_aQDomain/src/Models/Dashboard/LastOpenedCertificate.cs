/*
 * Last-opened entry pointing at a certificate by id and reference.
 */
using aQ.Domain.Models.Certification;

namespace aQ.Domain.Models.Dashboard
{
    public class LastOpenedCertificate : LastOpened
    {
        public int CertificateId { get; set; }
        public virtual Certificate Certificate { get; set; }
    }
}
