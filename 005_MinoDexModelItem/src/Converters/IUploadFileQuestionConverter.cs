/*
 * Declares conversion of any item into an upload-file question.
 */
using MinoDex.Model.Item.Items;

namespace MinoDex.Model.Item.Converters
{
    public interface IUploadFileQuestionConverter
    {
        UploadFileQuestion ConvertToUploadFileQuestion(Items.Item source);
    }
}
