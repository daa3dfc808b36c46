/*
 * Carries a group's name, creator, creation date, type, access code and external id, plus a
 * UserId, with no navigations.
 */
using System;

namespace aQ.Domain.Models.Management
{
    public class UserGroup
    {

        public int GroupId { get; set; }
        public string Name { get; set; }
        public int CreatedByUserId { get; set; }
        public string Description { get; set; }
        public DateTime DateCreated { get; set; }
        public bool IsDeleted { get; set; }
        public int GroupTypeId { get; set; }
        /// <summary>
        /// This flag is nullable, so readers must handle null as well as true and false.
        /// </summary>
        public bool? StrongReferencedByUsers { get; set; }
        public string AccessCode { get; set; }
        public string ExternalId { get; set; }
        public int UserId { get; set; }
    }
}
