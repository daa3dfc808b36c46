using System;
using aQ.Domain.Models.Entity;

namespace aQ.Domain.Models.Management
{
    /// <summary>
    /// A list of currently active users in the system. When the session end is detected, 
    /// the entry needs to be removed so concurrency is more accurately calculated. 
    /// </summary>
    public class ConcurrentUsers : ChannelEntity
    {

        //Inheriting ChannelId  

        public ConcurrentUsers()
        {
        }

        /// <summary>
        /// Long id, because a row is added per user session seen.
        /// </summary>
        public long Id { get; set; }
        public int UserId { get; set; }
        /// <summary>
        /// Entries are tracked per session, so one user can have more rows at once.
        /// </summary>
        public string SessionId { get; set; }
        public DateTime FirstSeen { get; set; }
        /// <summary>
        /// FirstSeen and LastSeen span the activity seen for this session.
        /// </summary>
        public DateTime LastSeen { get; set; }
        public int OriginId { get; set; }


        public virtual ConcurrentUsersOrigins Origin { get; set; }
        public virtual User User { get; set; }


    }
}
