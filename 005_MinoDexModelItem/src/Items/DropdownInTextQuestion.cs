/*
 * Defines an item whose gaps are dropdowns inline in text. The constructor starts the texts and
 * dropdowns as empty arrays. Validation adds to the base errors a NoDropdowns error when there are
 * none, and an InvalidDropdowns error listing the numbers of the dropdowns that fail ValidateGap.
 */
using Newtonsoft.Json;
using System.Linq;
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Behaviors;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.ItemParts;
using MinoDex.Model.Item.Validation;

namespace MinoDex.Model.Item.Items
{
    /// <summary>
    /// Dropdown gaps inline in text. Texts and Gaps start empty rather than null.
    /// </summary>
    public class DropdownInTextQuestion : GapsQuestion<Dropdown, GapInteraction>, IInlineQuestion
    {
        public DropdownInTextQuestion() : base() 
        { 
            Type = ItemType.DropdownInText;
            Texts = new General.Text[0];
            Gaps = new Dropdown[0];
        }
        public General.Text[] Texts { get; set; }
        public bool Shuffle { get; set; }

        public override System.Collections.Generic.List<ValidationError> ValidateQuestion()
        {
            var errors = base.ValidateQuestion();
            if (Gaps == null || Gaps.Length == 0)
            {
                errors.Add(new ValidationError(ValidationErrorReason.NoDropdowns, Type));
            }
            // Numbers are GetIndexById plus one, so failing indexes 1 and 4 read "2, 5". A null
            // Gaps yields null here, so no InvalidDropdowns error is added.
            var invalidDropdowns = Gaps != null ? string.Join(", ", Gaps.Where(x => !ValidateGap(x)).Select(x => GetIndexById(x.Id) + 1)) : null;
            if (!string.IsNullOrEmpty(invalidDropdowns))
            {
                errors.Add(new ValidationError(ValidationErrorReason.InvalidDropdowns, Type,
                    new { Numbers = invalidDropdowns }));
            }

            return errors;
        }
    }
}
