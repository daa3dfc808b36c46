/*
 * Extends gap validation for text gaps. After the base check for a correct answer, it compares the
 * gap's FixedCharacterCount with the first correct answer and with the prefix all correct answers
 * share, then checks every solution value against the gap's Mask. Each failure appends its own
 * error, so one gap can report several, and the result is false if any check failed.
 */
using System.Linq;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.ItemParts;
using MinoDex.Model.Item.Validation;

namespace MinoDex.Model.Item.Behaviors
{
    public abstract class TextGapsQuestion<TGap> : GapsQuestion<TGap, GapInteraction> where TGap : TextGap
    {
        public override bool ValidateGap(TGap gap)
        {
            return ValidateGap(gap, new System.Collections.Generic.List<ValidationError>());
        }

        public override bool ValidateGap(TGap gap, System.Collections.Generic.List<ValidationError> errors)
        {
            bool valid = base.ValidateGap(gap, errors);
            int index = GetIndexById(gap.Id);
            var interactions = GetSolutionInteractionsByGapId(gap.Id);
            var count = GetSameCharacterCountOfCorrectAnswers(gap.Id);
            var correctInteraction = interactions.FirstOrDefault(x => x.Correct);
            if (correctInteraction != null)
            {
                // A fixed count above the first correct answer's length, e.g. 4 against cat, is
                // too large; otherwise it must not exceed the shared prefix, e.g. 4 against house
                // and hound, whose prefix is 3.
                if (string.IsNullOrEmpty(correctInteraction.Value) && gap.FixedCharacterCount > 0 || gap.FixedCharacterCount > (correctInteraction.Value?.Length ?? 0))
                {
                    errors.Add(new ValidationError(ValidationErrorReason.FixedCharacterCountTooLarge, Type, new { GapId = gap.Id, GapIndex = index, FixedCharactersSameInCorrectAnswers = count }));
                    valid = false;
                }
                else if (gap.FixedCharacterCount > count)
                {
                    errors.Add(new ValidationError(ValidationErrorReason.FixedCharactersNotEqual, Type, new { GapId = gap.Id, GapIndex = index, FixedCharactersSameInCorrectAnswers = count }));
                    valid = false;
                }
            }
            else if (gap.FixedCharacterCount > count)
            {
                errors.Add(new ValidationError(ValidationErrorReason.FixedCharactersNotEqual, Type, new { GapId = gap.Id, GapIndex = index, FixedCharactersSameInCorrectAnswers = count }));
                valid = false;
            }

            foreach (var gapInteraction in interactions)
            {
                // Empty values and gaps without a mask are skipped; each mismatch names its own
                // interaction id.
                if (gap.Mask != null && !string.IsNullOrEmpty(gapInteraction.Value) && !gap.Mask.Matches(gapInteraction.Value))
                {
                    errors.Add(new ValidationError(ValidationErrorReason.AnswerDoesNotMatchMask, Type, new { GapId = gap.Id, GapIndex = index, GapInteractionId = gapInteraction.Id }));
                    valid = false;
                }
            }
            return valid;

        }

    }
}
