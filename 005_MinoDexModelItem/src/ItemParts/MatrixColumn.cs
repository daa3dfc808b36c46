/*
 * A table part used as a matrix column, adding nothing further.
 */
using MinoDex.Model.Item.General;

namespace MinoDex.Model.Item.ItemParts
{
    public class MatrixColumn : TablePart
    {
            }
}
