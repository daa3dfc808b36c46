namespace aQ.Domain.Models.Rights
{
    /// <summary>
    /// Grants a role an action on a subject and an object, each given by a type id and an optional
    /// id.
    /// </summary>
    public class Permission
    {
        public int PermissionId { get; set; }
        public int RoleId { get; set; }
        /// <summary>
        /// Note: the generated class permits actions of any length; further validation 
        /// should be performed prior to writing to the database
        /// </summary>
        public string Action { get; set; }
        /// <summary>
        /// Flag stored with the permission; its meaning is set by the code that checks permissions.
        /// </summary>
        public bool Owned { get; set; }
        public int SubjectTypeId { get; set; }
        /// <summary>
        /// Nullable; an entry can leave the specific subject unset and name only its type.
        /// </summary>
        public int? SubjectId { get; set; }
        public int ObjectTypeId { get; set; }
        /// <summary>
        /// Nullable; an entry can leave the specific object unset and name only its type.
        /// </summary>
        public int? ObjectId { get; set; }

        public ObjectType ObjectType { get; set; }
        public SubjectType SubjectType { get; set; }
    }
}
