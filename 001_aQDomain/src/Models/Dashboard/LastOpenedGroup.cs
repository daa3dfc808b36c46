/*
 * Last-opened entry pointing at a group by id and reference.
 */
using aQ.Domain.Models.Management;

namespace aQ.Domain.Models.Dashboard
{
    public class LastOpenedGroup : LastOpened
    {
        public int GroupId { get; set; }
        public virtual Group Group { get; set; }
    }
}
