/*
 * A reset token for an email address: its Guid code, the issue time and a trial flag.
 */
using System;

namespace aQ.Domain.Models.Identity
{
    public class ResetToken
    {
        public int Id { get; set; }
        public string Email { get; set; }
        public DateTimeOffset IssuedAt { get; set; }
        public Guid Code { get; set; }
        public bool IsTrial { get; set; }
    }
}
