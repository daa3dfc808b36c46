/*
 * Defines a fill-in item whose text gaps are placed on a background asset, with line and scaling
 * settings. Its only logic is validation, which adds the OnBackgroundUtil checks on the
 * background, the gaps and the solution interactions to the errors from the base text-gap
 * question.
 */
using Newtonsoft.Json;
using System;
using System.Linq;
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Behaviors;
using MinoDex.Model.Item.General;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.ItemParts;
using MinoDex.Model.Item.Validation;

namespace MinoDex.Model.Item.Items
{
    public class FillGapsOnBackgroundQuestion : TextGapsQuestion<TextGapOnBackground>, IBackgroundWithLinesQuestion, IScalableBackgroundQuestion
    {
        public FillGapsOnBackgroundQuestion() : base() { Type = ItemType.GapsOnBackground; }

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
            // Gaps?.Cast hands null to the utility when no gaps exist. Any solution interaction
            // that is not a GapInteraction makes Cast throw when ToList runs.
            errors.AddRange(Utilities.OnBackgroundUtil.ValidateQuestion(Background, Type, Gaps?.Cast<IGapOnBackground>().ToList(), SolutionInteractions.Cast<GapInteraction>().ToList()));
            return errors;
        }
    }
}
