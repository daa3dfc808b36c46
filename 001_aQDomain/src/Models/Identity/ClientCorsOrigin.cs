namespace aQ.Domain.Models.Identity
{
    /// <summary>
    /// Origin allowed for cross-origin requests from the owning client.
    /// </summary>
    public class ClientCorsOrigin
    {
        /// <summary>
        /// Gets or sets the primary key for the entity.
        /// </summary>
        public virtual int Id { get; set; }
        public virtual string Origin { get; set; }
        public virtual int ClientId { get; set; }
        /// <summary>
        /// Navigation that matches ClientId.
        /// </summary>
        public virtual Client Client { get; set; }
    }
}
