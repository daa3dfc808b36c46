/*
 * Joins a tag to a tag group by their ids, with navigations to both.
 */
namespace aQ.Domain.Models.Tagging
{
    public class TagTagGroup
    {
        public int TagId { get; set; }
        public int TagGroupId { get; set; }

        public Tag Tag { get; set; }
        public TagGroup TagGroup { get; set; }
    }
}
