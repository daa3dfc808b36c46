using System;

namespace aQ.Domain.Models.Identity
{
    /// <summary>
    /// Represents a redirect URI.
    /// </summary>
    public class ClientRedirectUri
    {
        /// <summary>
        /// Gets or sets the primary key for the entity.
        /// </summary>
        public virtual int Id { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="string"/> representation of a URI for the redirect URIs.
        /// </summary>
        public virtual string Uri { get; set; }

        /// <summary>
        /// Gets or sets the primary key of the client that this redirect URI is valid for.
        /// </summary>
        public virtual int ClientId { get; set; }
        /// <summary>
        /// Navigation to the owning client, which matches ClientId.
        /// </summary>
        public virtual Client Client { get; set; }
    }
}
