/*
 * Converts any item into an upload-file question with AssetsInteraction interactions, using only
 * the shared generic conversion with true as its last argument.
 */
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.Items;

namespace MinoDex.Model.Item.Converters
{
    public class UploadFileQuestionConverter : QuestionConverter, IUploadFileQuestionConverter
    {
        public UploadFileQuestion ConvertToUploadFileQuestion(Items.Item source)
        {
            return ConvertToQuestion<UploadFileQuestion, AssetsInteraction>(source, ItemType.UploadFileQuestion, true);
        }
    }
}
