/*
 * Declares conversion of any item into an image matrix question, with no target type argument.
 */
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Items;

namespace MinoDex.Model.Item.Converters
{
    public interface IImageMatrixQuestionConverter
    {
        ImageMatrixQuestion ConvertToImageMatrixQuestion(Items.Item source);
    }
}
