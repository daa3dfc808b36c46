/*
 * External login provider kinds numbered from 1, so Oidc, Saml and Lti follow as 2 to 4.
 */
namespace aQ.Domain.Enums;

public enum ExternalProviderType
{
    Adfs = 1,
    Oidc,
    Saml,
    Lti
}
