/*
 * Ties a channel to one LMS type, with a JSON configuration string and a subdomain name.
 */
using aQ.Domain.Enums;
using aQ.Domain.Models.Management;

namespace aQ.Domain.Models.Lms
{
    public class ChannelLmsIntegration
    {
        public int ChannelId { get; set; }

        public LmsType Lms { get; set; }

        public string JsonConfiguration { get; set; } // Headers, URLs, Language, ...

        public string Subdomain { get; set; }

        /// <summary>
        /// These three navigations start as null until they are loaded or assigned, so readers must
        /// check them first.
        /// </summary>
        public virtual Channel Channel { get; set; } = null;

        public virtual LmsTypeObject LmsObject { get; set; } = null;

        public virtual Subdomain SubdomainObject { get; set; } = null;
    }
}
