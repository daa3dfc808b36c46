/*
 * Converts a general Item into a MatrixQuestion of its own type.
 */
using MinoDex.Model.Item.Items;

namespace MinoDex.Model.Item.Converters
{
    public interface IMatrixConverter
    {
        MatrixQuestion ConvertToMatrix(Items.Item source);
    }
}
