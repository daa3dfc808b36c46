/*
 * Names a grouping by id; GroupingColumns refers to it by GroupingId.
 */
namespace aQ.Domain.Models.Reporting
{
    public partial class Groupings
    {
        public Groupings()
        {
        }

        public int GroupingId { get; set; }
        public string Name { get; set; }
    }
}
