using System;

namespace aQ.Domain.Models.Identity
{
    /// <summary>
    /// URI that a client may send the user to after logout.
    /// </summary>
    public class ClientPostLogoutRedirectUri
    {
        /// <summary>
        /// Gets or sets the primary key for the entity.
        /// </summary>
        public virtual int Id { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="string"/> representation of a URI for the post logout redirect URIs.
        /// </summary>
        public virtual string Uri { get; set; }

        /// <summary>
        /// Gets or sets the primary key of the client that these post logout redirect URIs are valid for.
        /// </summary>
        public virtual int ClientId { get; set; }

        /// <summary>
        /// Navigation to the owning client, which matches ClientId.
        /// </summary>
        public virtual Client Client { get; set; }
    }
}
