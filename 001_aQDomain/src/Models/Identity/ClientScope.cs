namespace aQ.Domain.Models.Identity
{
    /// <summary>
    /// Represents a value that is associated with a client.
    /// </summary>
    public class ClientScope
    {
        /// <summary>
        /// Gets or sets the primary key for the entity.
        /// </summary>
        public virtual int Id { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="string"/> representation of the scope.
        /// </summary>
        public virtual string Scope { get; set; }

        /// <summary>
        /// Gets or sets the primary key of the client that this scopes is valid for.
        /// </summary>
        public virtual int ClientId { get; set; }
        /// <summary>
        /// Navigation to the owning client, which matches ClientId.
        /// </summary>
        public virtual Client Client { get; set; }
    }
}
