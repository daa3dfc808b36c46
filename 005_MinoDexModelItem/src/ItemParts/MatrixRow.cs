/*
 * A table part used as a matrix row, adding nothing further.
 */
using MinoDex.Model.Item.General;

namespace MinoDex.Model.Item.ItemParts
{
    public class MatrixRow : TablePart
    {
            }
}
