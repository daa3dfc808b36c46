/*
 * SAML settings for an external provider: entity ids, metadata and service URLs, certificate
 * location and password, and a federation flag. IsValid checks the required strings, and ToString
 * renders all of them.
 */
namespace aQ.Domain.Models.Management
{
    public class SamlConfiguration : IExternalProviderConfiguration
    {
        #region source

        public string SPEntityId { get; set; }
        public string IdPEntityId { get; set; }

        public string MetadataLocation { get; set; }
        public string SingleSignOnServiceUrl { get; set; }
        public string SingleLogoutServiceUrl { get; set; }
        public string X509CertificateLocation { get; set; }
        public string X509CertificatePassword { get; set; }
        public bool IsFederated { get; set; }

        #endregion source

        /// <summary>
        /// Returns false at the first null or empty value among SPEntityId, IdPEntityId,
        /// MetadataLocation and SingleSignOnServiceUrl, in that order. SingleLogoutServiceUrl, the
        /// certificate fields and IsFederated never affect the result. Whitespace-only values count
        /// as present.
        /// </summary>
        public bool IsValid()
        {
            if (string.IsNullOrEmpty(SPEntityId))
            {
                return false;
            }

            if (string.IsNullOrEmpty(IdPEntityId))
            {
                return false;
            }

            if (string.IsNullOrEmpty(MetadataLocation))
            {
                return false;
            }

            if (string.IsNullOrEmpty(SingleSignOnServiceUrl))
            {
                return false;
            }

            return true;
        }

        public override string ToString()
        {
            return $"[SPEntityId={SPEntityId}, IdPEntityId={IdPEntityId}, MetadataLocation={MetadataLocation}, SingleSignOnServiceUrl={SingleSignOnServiceUrl}, SingleLogoutServiceUrl={SingleLogoutServiceUrl}, X509CertificateLocation={X509CertificateLocation}, X509CertificatePassword={X509CertificatePassword}, " +
                $"IsFederated={IsFederated}" +
                $"]";
        }
    }
}
