/*
 * Names an object type and lists the permissions whose ObjectTypeId points at it. The list starts
 * empty.
 */
using System.Collections.Generic;

namespace aQ.Domain.Models.Rights
{
    public class ObjectType
    {
        public ObjectType()
        {
            this.Permission = new HashSet<Permission>();
        }

        public int ObjectTypeId { get; set; }
        public string Name { get; set; }

        public ICollection<Permission> Permission { get; set; }
    }
}
