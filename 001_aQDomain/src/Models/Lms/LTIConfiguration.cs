using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using aQ.Domain.Enums;
using System.ComponentModel;
using aQ.Domain.Enums.Lms;

namespace aQ.Domain.Models.Lms;


/// <summary>
/// LTI 1.3 platform registration settings, kept per LMS link.
/// </summary>
public class LTIConfiguration
{
    /// <summary>
    /// This configuration corresponds to the LTI 1.3 standard desciption at https://www.imsglobal.org/spec/lti/v1p3/#platform-details-0
    /// And https://canvas.instructure.com/doc/api/file.lti_dev_key_config.html
    /// </summary>
    //iss The iss value identifies the platform, 
    public string PlatformId { get; set; } 
    //authorize_uri
    public string AuthorizeUrl { get; set; } // The platform auth_login_url. This setting is required by aQ

    //token_uri The Token ENDPOINT  https://canvas.instructure.com/login/oauth2/token
    public string TokenUrl { get; set; } // The platform auth_token_url. This setting is required by aQ

    /// <summary>
    /// Client and deployment ids identify this tool to the platform. JwkSetUrl gives the platform
    /// keys used to verify launch tokens.
    /// </summary>
    public string ClientId { get; set; }
    public string DeploymentId { get; set; }
    public string JwkSetUrl { get; set; }
    public string Scope { get; set; }

    /// <summary>
    /// Set if if a launch link needs to be copied or if the URL needs to be copied (default)
    /// </summary>
    [DefaultValue(LTICopyMode.CopyLink)]
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
    public LTICopyMode CopyMode { get; set; }
}
