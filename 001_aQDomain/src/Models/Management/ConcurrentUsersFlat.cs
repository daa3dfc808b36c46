using System;
using aQ.Domain.Models.Entity;

namespace aQ.Domain.Models.Management
{
    /// <summary>
    /// Hourly data containing the current concurrency, per channel, per origin. 
    /// Note: a flat table is used here to allow easier querying data, instead of using a view.
    /// </summary>
    public class ConcurrentUsersFlat : ChannelEntity
    {

        //Inheriting ChannelId 

        public ConcurrentUsersFlat()
        {
        }

        /// <summary>
        /// One row per recorded point per channel and origin.
        /// </summary>
        public long Id { get; set; }
        public DateTime RecordedAt { get; set; }
        /// <summary>
        /// Number of concurrent users counted at RecordedAt for this channel and origin.
        /// </summary>
        public int UsersCount { get; set; }
        public int OriginId { get; set; }


        public virtual ConcurrentUsersOrigins Origin { get; set; }
    }
}
