/*
 * Two identity enums: the token form, Jwt or Reference, and eight flow kinds numbered 0 to 7.
 */
namespace aQ.Domain.Models.Identity;

public enum AccessTokenType
{
    Jwt,
    Reference
}

public enum Flows
{
    AuthorizationCode,
    Implicit,
    Hybrid,
    ClientCredentials,
    ResourceOwner,
    Custom,
    AuthorizationCodeWithProofKey,
    HybridWithProofKey
}
