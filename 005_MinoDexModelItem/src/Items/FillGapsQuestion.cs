/*
 * Defines a fill-in item whose text gaps sit inline in text, starting with empty text and gap
 * arrays. Validation adds to the base errors a NoGap error when the gap array is null or empty,
 * and an InvalidGaps error carrying the numbers of the gaps that fail ValidateGap.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Behaviors;
using MinoDex.Model.Item.General;
using MinoDex.Model.Item.ItemParts;
using MinoDex.Model.Item.Validation;

namespace MinoDex.Model.Item.Items
{
    public class FillGapsQuestion : TextGapsQuestion<TextGap>, IInlineQuestion
    {
        public FillGapsQuestion() : base() 
        {
            Type = ItemType.FillGaps;
            Texts = new Text[0];
            Gaps = new TextGap[0];
        }
        
        public Text[] Texts { get; set; }

        public override List<ValidationError> ValidateQuestion()
        {
            var errors = base.ValidateQuestion();

            if (Gaps == null || Gaps.Length == 0)
            {
                errors.Add(new ValidationError(ValidationErrorReason.NoGap, Type));
            }

            // Gap numbers are GetIndexById plus one, joined with ", ": failing indexes 0 and 3
            // give "1, 4". For a null Gaps this is null, so only NoGap is added.
            var invalidGaps = Gaps != null ? string.Join(", ", Gaps.Where(x => !ValidateGap(x)).Select(x => GetIndexById(x.Id) + 1)) : null;

            if (!string.IsNullOrEmpty(invalidGaps))
            {
                errors.Add(new ValidationError(ValidationErrorReason.InvalidGaps, Type,
                    new { Numbers = invalidGaps }));
            }

            return errors;
        }
    }
}
