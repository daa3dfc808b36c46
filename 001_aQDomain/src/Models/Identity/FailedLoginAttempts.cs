/*
 * One failed login in a channel: the IP address, the time, the email used, and the matching user
 * when the nullable UserId is set.
 */
using System;
using aQ.Domain.Models.Management;

namespace aQ.Domain.Models.Identity
{
    public class FailedLoginAttempts : Entity.ChannelEntity
    {
        public int Id { get; set; }

        public string IpAddress { get; set; }

        public DateTimeOffset FailedLoginDateTime { get; set; }

        public string Email { get; set; }

        public int? UserId { get; set; }

        public virtual User User { get; set; }
    }
}
