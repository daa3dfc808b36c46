/*
 * Defines two sign-in code kinds that derive from SignInCode, and each constructor sets the
 * inherited Type to its own kind. Schedule user codes carry a schedule id and a user id, a
 * ScheduleUser navigation, and who created the code and when. Session access codes point to one
 * package session by id.
 */
using aQ.Domain.Enums;
using aQ.Domain.Models.Management;
using aQ.Domain.Models.Planning;
using aQ.Domain.Models.Sessions;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace aQ.Domain.Models.Player
{
    /// <summary>
    /// Sign-in code for a schedule user
    /// </summary>
    public class ScheduleUserSignInCode : SignInCode
    {

        public ScheduleUserSignInCode()
        {
            Type = SignInCodeType.ScheduleUser;
        }

        public int ScheduleId { get; set; }
        public int UserId { get; set; }

        public int CreatedById { get; set; }
        /// <summary>
        /// DateTimeOffset keeps the UTC offset, so creation times recorded in different time zones
        /// still compare and order correctly.
        /// </summary>
        public DateTimeOffset CreatedOn { get; set; }

        public virtual ScheduleUser ScheduleUser { get; set; }
        public virtual User CreatedBy { get; set; }
    }

    /// <summary>
    /// Sign-in code for a package session
    /// </summary>
    public class SessionAccessCode : SignInCode
    {
        public SessionAccessCode()
        {
            Type = SignInCodeType.Session;
        }

        public int PackageSessionId { get; set; }
        public virtual PackageSessions Session{ get; set; }
    }

}
