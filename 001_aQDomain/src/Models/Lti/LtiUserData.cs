/*
 * Maps an internal user id to that user's identifier on an LTI platform.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using aQ.Domain.Models.Management;

namespace aQ.Domain.Models.Lti;

public class LtiUserData
{
    public int UserId { get; set; }
    public string LtiUserId { get; set; }

    public User User { get; set; }
}
