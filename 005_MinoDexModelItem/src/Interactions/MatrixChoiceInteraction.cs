/*
 * One matrix cell answer: the column and row ids and whether the cell is selected.
 */
namespace MinoDex.Model.Item.Interactions
{
	public class MatrixChoiceInteraction : Interaction
	{
        public int ColumnId { get; set; }

        public int RowId { get; set; }

        public bool Selected { get; set; }
    }
}
