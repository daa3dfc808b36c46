/*
 * Links a group to a tree type on a ChannelEntity, by id and by navigation. The constructor does
 * nothing.
 */
using aQ.Domain.Models.Entity;
using aQ.Domain.Models.Tree;

namespace aQ.Domain.Models.Management
{
    public class GroupDefault : ChannelEntity
    {
        public GroupDefault()
        {
        }

        public int GroupId { get; set; }
        public int TreeTypeId { get; set; }

        public Group Group { get; set; }
        public TreeType TreeType { get; set; }
    }
}
