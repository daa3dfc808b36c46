/*
 * Links a grouping to a column by their ids, with a Visible flag for each link.
 */
namespace aQ.Domain.Models.Reporting
{
    public partial class GroupingColumns
    {
        public GroupingColumns()
        {
        }

        public int GroupingId { get; set; }
        public int ColumnId { get; set; }
        public bool Visible { get; set; }
    }
}
