/*
 * Last-opened entry pointing at a role by id and reference.
 */
using aQ.Domain.Models.Rights;


namespace aQ.Domain.Models.Dashboard
{
    public class LastOpenedRole : LastOpened
    {
        public int RoleId { get; set; }
        public virtual Role Role { get; set; }
    }
}
