/*
 * Converts any item into an image matrix question with matrix interactions, using only the shared
 * generic conversion with true as its last argument.
 */
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.Items;

namespace MinoDex.Model.Item.Converters
{
    public class ImageMatrixQuestionConverter : QuestionConverter, IImageMatrixQuestionConverter
    {
        public ImageMatrixQuestion ConvertToImageMatrixQuestion(Items.Item source)
        {
            return ConvertToQuestion<ImageMatrixQuestion, MatrixInteraction>(source, ItemType.ImageMatrix, true);
        }
    }
}
