/*
 * Records the deletion of a package session: which session and tree, where the delete came from,
 * the event type, when it happened and which user did it.
 */
using aQ.Domain.Enums;
using aQ.Domain.Models.Entity;
using aQ.Domain.Models.Management;
using System;

namespace aQ.Domain.Models.Sessions
{
    public class PackageSessionDeletedHistory : ChannelEntity
    {
       
        public int PackageSessionDeletedHistoryId { get; set; }

        /// <summary>
        /// Only the id is kept here; no navigation to PackageSessions is declared, unlike
        /// PackageSessionLog.
        /// </summary>
        public int PackageSessionId { get; set; }
        public int TreeId { get; set; }

        public SessionDeleteOrigin DeleteOrigin { get; set; }

        public PackageSessionLogEventType EventType { get; set; }

        public DateTimeOffset DeletedOn { get; set; }

        public int DeletedBy { get; set; }

        public User DeletedByNavigation { get; set; }
    }
}
