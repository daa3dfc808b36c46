using System;
using aQ.Domain.Models.Entity;

namespace aQ.Domain.Models.Management
{
    /// <summary>
    /// Represents the max concurrency that was observed in that hour. gross, yes, but the realtime data set
    /// gets erased every day to keep it small enough, and records every two hours would be too inaccurate for business stakeholders.
    /// 
    /// the data set is recorded every 100 milliseconds, but that is cleaned up to prevent it from getting ridiculously large
    /// </summary>
    public class MaxConcurrentUsers : ChannelEntity
    {

        //Inheriting ChannelId 

        public MaxConcurrentUsers()
        {
        }

        /// <summary>
        /// One row per recorded point per channel and origin, holding the highest user count
        /// observed.
        /// </summary>
        public int Id { get; set; }
        public int MaxUsers { get; set; }
        public DateTime RecordedAt { get; set; }
        public int OriginId { get; set; }


        /// <summary>
        /// Declared here next to the ChannelId inherited from ChannelEntity.
        /// </summary>
        public virtual Channel Channel { get; set; }
        public virtual ConcurrentUsersOrigins Origin { get; set; }
    }
}
