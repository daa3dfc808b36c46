namespace aQ.Domain.Models.Management
{
    /// <summary>
    /// The source of the login signal - player, extension, API, etc. 
    /// </summary>
    public class ConcurrentUsersOrigins
    {

        /// <summary>
        /// Lookup row naming an origin; other tables refer to it by OriginId.
        /// </summary>
        public int OriginId { get; set; }
        public string OriginDescription { get; set; }

    }
}
