/*
 * Defines an item whose dropdowns are placed on a background asset, with line, scaling and shuffle
 * settings. Gaps keep whatever the base class gives them, unlike the inline variant, which starts
 * with an empty array. Validation adds background and gap checks from OnBackgroundUtil to the base
 * errors.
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
    public class DropdownOnBackgroundQuestion : GapsQuestion<DropdownOnBackground, GapInteraction>, IBackgroundWithLinesQuestion, IScalableBackgroundQuestion
    {
        public DropdownOnBackgroundQuestion() : base() { Type = ItemType.DropdownTextOnBackground; }
        public Asset Background { get; set; }
        public bool ShowLines { get; set; }
        public LineEndpointType LineEndpointType { get; set; }
        public bool IsBackgroundScaled { get; set; }

        /// <summary>
        /// Checks the background, the drop zones, their correct answers and their overlap.
        /// </summary>
        public override System.Collections.Generic.List<ValidationError> ValidateQuestion()
        {
            var errors = base.ValidateQuestion();
            // A null Gaps reaches the utility as null. Solution interactions are cast to
            // GapInteraction, and Cast throws when ToList runs if one is of another type.
            errors.AddRange(Utilities.OnBackgroundUtil.ValidateQuestion(Background, Type, Gaps?.Cast<IGapOnBackground>().ToList(), SolutionInteractions.Cast<GapInteraction>().ToList()));
            return errors;
        }
        public bool Shuffle { get; set; }
    }
}
