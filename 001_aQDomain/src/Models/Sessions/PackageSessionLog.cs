/*
 * Holds one logged event of a package session: its event type, free-form event data and comment
 * text, and who created it and when.
 */
using aQ.Domain.Enums;
using aQ.Domain.Models.Entity;
using aQ.Domain.Models.Management;
using System;

namespace aQ.Domain.Models.Sessions
{
    public class PackageSessionLog: ChannelEntity
    {
        public int PackageSessionLogId { get; set; }

        public int PackageSessionId { get; set; }

        public PackageSessionLogEventType EventType { get; set; }

        public string EventData { get; set; }
      
        public string Comment { get; set; }

        public DateTimeOffset CreatedOn { get; set; }
        /// <summary>
        /// User id; CreatedByNavigation resolves it to the User.
        /// </summary>
        public int CreatedBy { get; set; }

        public PackageSessions PackageSession{ get; set; }

        public User CreatedByNavigation { get; set; }

    }
}
