/*
 * OpenID Connect settings for an external provider: discovery URL, client credentials, response
 * and scope values, refresh settings and a prompt. IsValid tells whether the required values are
 * present, and ToString renders them as text.
 */
namespace aQ.Domain.Models.Management
{
    public class OidcConfiguration : IExternalProviderConfiguration
    {
        #region required
        public string DiscoveryUrl { get; set; }
        public string ClientId { get; set; }
        public string ClientSecret { get; set; }
        public string ResponseType { get; set; }
        public string ResponseMode { get; set; }
        public string Scope { get; set; }
        #endregion

        /// <summary>
        /// Both refresh values get these defaults on a new instance and keep them unless a caller
        /// sets others.
        /// </summary>
        public double RefreshInterval { get; set; } = 5;
        public double AutomaticRefreshIntervalRate { get; set; } = 7200;
        public bool GetClaimsFromUserInfoEndpoint { get; set; }

        public string Prompt { get; set; }

        /// <summary>
        /// Tests five strings in order and returns false at the first null or empty one;
        /// ResponseMode and Prompt are not tested. Whitespace passes, so a Scope of " " still
        /// yields true when the other four are filled.
        /// </summary>
        public bool IsValid()
        {
            if (string.IsNullOrEmpty(DiscoveryUrl))
            {
                return false;
            }
            if (string.IsNullOrEmpty(ClientId))
            {
                return false;
            }
            if (string.IsNullOrEmpty(ClientSecret))
            {
                return false;
            }
            if (string.IsNullOrEmpty(ResponseType))
            {
                return false;
            }
            if (string.IsNullOrEmpty(Scope))
            {
                return false;
            }

            return true;
        }

        public override string ToString()
        {
            return $"[DiscoveryUrl={DiscoveryUrl}, ClientId={ClientId}, ClientSecret={ClientSecret}, ResponseType={ResponseType}, Scope={Scope}, " +
                $"RefreshInterval={RefreshInterval}, AutomaticRefreshIntervalRate={AutomaticRefreshIntervalRate}," +
                $"GetClaimsFromUserInfoEndpoint={GetClaimsFromUserInfoEndpoint}" +
                $"]";
        }

        public OidcConfiguration() : base()
        {

        }
    }
}
