/*
 * Joins a parent group to a child group by their ids, with navigations to both Group objects.
 */
namespace aQ.Domain.Models.Management
{
    public class GroupGroupManagement 
    {
        public int ParentGroupId { get; set; }
        public int ChildGroupId { get; set; }

        public Group ChildGroup { get; set; }
        public Group ParentGroup { get; set; }
    }
}
