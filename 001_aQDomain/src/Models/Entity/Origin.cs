/*
 * How an entity came in, from Manual as 0 to Trial as 7.
 */
namespace aQ.Domain.Models.Entity;

public enum Origin
{
    Manual = 0,
    Import = 1,
    Api = 2,
    Sso = 3,
    SelfRegistration = 4,
    Superadmin = 5,
    Lti = 6,
    Trial = 7
}
