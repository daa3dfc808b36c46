/*
 * Grants a right to a group by their two ids, with navigations to both.
 */
using aQ.Domain.Models.Management;

namespace aQ.Domain.Models.Rights
{
    public class GroupRights
    {
        public int GroupId { get; set; }
        public int RightId { get; set; }

        public Group Group { get; set; }
        public Rights Right { get; set; }
    }
}
