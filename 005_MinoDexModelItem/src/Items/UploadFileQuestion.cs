/*
 * Defines a file-upload question that always has score bounds of 0. Beyond the base checks, its
 * validation demands a non-empty list of allowed file types whenever specific types are switched
 * on.
 */
using System.Collections.Generic;
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.Validation;

namespace MinoDex.Model.Item.Items
{
    public class UploadFileQuestion : Question<AssetsInteraction>
    {
        public UploadFileQuestion()
        {
            Type = ItemType.UploadFileQuestion;
        }

        public uint MaximumUploads { get; set; }
        public bool AllowSpecificFileTypes { get; set; }
        public string[] AllowedFileTypes { get; set; }

        public override float CalculatedMinimumScore => 0;
        public override float CalculatedMaximumScore => 0;

        public override List<ValidationError> ValidateQuestion()
        {
            List<ValidationError> validationErrors = base.ValidateQuestion();

            if (AllowSpecificFileTypes)
            {
                // A null or empty list is only an error when AllowSpecificFileTypes is on;
                // otherwise AllowedFileTypes is not checked.
                if (AllowedFileTypes == null || AllowedFileTypes.Length == 0)
                {
                    validationErrors.Add(new ValidationError(ValidationErrorReason.NoAllowedFileTypes, Type, null));
                }
            }

            return validationErrors;
        }
    }
}
