/*
 * An authorization code tied to an external provider, with its creation time and an optional
 * IndexedCode string.
 */
using System;

namespace aQ.Domain.Models.Identity
{
    public class ExternalAuthorizationCode
    {
        public virtual int ExternalAuthorizationCodeId { get; set; }
        public virtual string Code { get; set; }
        public virtual DateTimeOffset CreationTime { get; set; }
        public virtual int ExternalProviderId { get; set; }
        public Management.ExternalProvider ExternalProvider { get; set; }

        public virtual string? IndexedCode { get; set; }
    }
}
