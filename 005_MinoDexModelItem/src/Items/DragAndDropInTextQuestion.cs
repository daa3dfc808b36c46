/*
 * Defines a drag-and-drop item whose drop zones sit inline in text. The constructor starts texts,
 * drags and gaps as empty arrays. The score bounds add up the base class's per-gap minimum and
 * maximum. Validation adds its own errors to the base errors: one when there are no drop zones,
 * and one listing the numbers of the zones that fail ValidateGap.
 */
using Newtonsoft.Json;
using System.Linq;
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Behaviors;
using MinoDex.Model.Item.General;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.ItemParts;
using MinoDex.Model.Item.Validation;

namespace MinoDex.Model.Item.Items
{
    public class DragAndDropInTextQuestion : DragAndDropQuestion<DragInteraction, TargetInline>, IGapsQuestion<TargetInline>, IInlineQuestion
    {
        public DragAndDropInTextQuestion() : base()
        {
            Type = ItemType.DragDropInText;
            Texts = new Text[0];
            Drags = new Drag[0];
            Gaps = new TargetInline[0];
        }

        public Text[] Texts { get; set; }

        public override float CalculatedMinimumScore
        {
            get
            {
                // A null or empty gap array scores 0, so Select is never run on null.
                if (Gaps == null || Gaps.Length < 1) return 0;

                return Gaps.Select(gap => GetMinimumScoreForGap(gap)).Sum();
            }
        }

        public override float CalculatedMaximumScore
        {
            get
            {
                if (Gaps == null || Gaps.Length < 1) return 0;

                return Gaps.Select(gap => GetMaximumScoreForGap(gap)).Sum();
            }
        }

        public override System.Collections.Generic.List<ValidationError> ValidateQuestion()
        {
            var errors = base.ValidateQuestion();
            if (Gaps == null || Gaps.Length == 0)
            {
                errors.Add(new ValidationError(ValidationErrorReason.NoDropZone, Type));
            }
            // Each failing zone is reported as its GetIndexById value plus one, so zones at
            // indexes 0 and 2 give "1, 3". A null Gaps gives null, which the check below skips, so
            // only NoDropZone is reported in that case.
            var invalidDropZones = Gaps != null ? string.Join(", ", Gaps.Where(x => !ValidateGap(x)).Select(x => GetIndexById(x.Id) + 1)) : null;
            if (!string.IsNullOrEmpty(invalidDropZones))
            {
                errors.Add(new ValidationError(ValidationErrorReason.InvalidDropZones, Type,
                    new { DropZones = invalidDropZones }));
            }

            return errors;
        }
    }
}
