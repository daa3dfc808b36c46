/*
 * Describes a reporting column: name, optional Width, display Order and whether it appears in a
 * chart. The constructor is empty.
 */
namespace aQ.Domain.Models.Reporting
{
    public partial class Columns
    {
        public Columns()
        {
        }

        public int ColumnId { get; set; }
        public string Name { get; set; }
        public double? Width { get; set; }
        public int Order { get; set; }
        public bool VisibleInChart { get; set; }
    }
}
