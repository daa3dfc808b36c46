/*
 * A conjugation question made of texts and verb gaps, whose validation adds gap checks to the base
 * question checks.
 */
using System.Collections.Generic;
using System.Linq;
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Behaviors;
using MinoDex.Model.Item.General;
using MinoDex.Model.Item.ItemParts;
using MinoDex.Model.Item.Validation;

namespace MinoDex.Model.Item.Items
{
    /// <summary>
    /// A question consisting of texts, where some of the words in the text have to be conjugated
    /// </summary>
    public class VerbConjugationQuestion : TextGapsQuestion<VerbConjugationGap>, IInlineQuestion
    {
        /// <summary>
        /// Starts with empty arrays, so validation and readers find no null texts or gaps.
        /// </summary>
        public VerbConjugationQuestion()
        {
            Type = ItemType.VerbConjugation;
            Texts = new Text[0];
            Gaps = new VerbConjugationGap[0];
        }

        public Text[] Texts { get; set; }

        public Language Language { get; set; }
        public bool ShowTenseAfterGap { get; set; }
        #region Validation

        public override List<ValidationError> ValidateQuestion()
        {
            var validation = base.ValidateQuestion();
            if (Gaps == null || Gaps.Length == 0)
            {
                validation.Add(new ValidationError(ValidationErrorReason.NoGap, Type));
            }

            // Lists the positions GetIndexById returns for gaps failing ValidateGap, plus one,
            // e.g. failures at 0 and 2 give "1, 3"; with no failures the result is an empty
            // string.
            var incorrectGaps = Gaps != null ? string.Join(", ", Gaps.Where(x => !ValidateGap(x)).Select(x => GetIndexById(x.Id) + 1)) : null;

            // A null or empty list, including the case where Gaps is null, adds no InvalidGaps
            // error.
            if (!string.IsNullOrEmpty(incorrectGaps))
            {
                validation.Add(new ValidationError(ValidationErrorReason.InvalidGaps, Type, new { gaps = incorrectGaps }));
            }

            return validation;
        }

        #endregion
    }
}
