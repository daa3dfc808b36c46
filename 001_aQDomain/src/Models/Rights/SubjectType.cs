/*
 * Names a subject type and lists the permissions whose SubjectTypeId points at it. The list starts
 * empty.
 */
using System.Collections.Generic;

namespace aQ.Domain.Models.Rights
{
    public class SubjectType
    {
        public SubjectType()
        {
            this.Permission = new HashSet<Permission>();
        }

        public int SubjectTypeId { get; set; }
        public string Name { get; set; }

        public ICollection<Permission> Permission { get; set; }
    }
}
