/*
 * Defines a drag-and-drop item whose drop zones are placed on a background asset, with options for
 * lines, scaling, shuffling, gap display and snapping. Validation adds background and zone checks
 * from OnBackgroundUtil to the base errors. The score bounds come from the solution interactions
 * grouped by gap, not from the gaps themselves.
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
    public class DragAndDropOnBackgroundQuestion : DragAndDropQuestion<DragOnBackgroundInteraction, TargetOnBackground>, IBackgroundWithLinesQuestion, IScalableBackgroundQuestion
    {
        public DragAndDropOnBackgroundQuestion() : base()
        {
            Type = Common.Enums.ItemType.DragDropTextOnBackground;
        }

        public bool Shuffle { get; set; }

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
            // Gaps?.Cast passes null on to the utility when there are no gaps. Every solution
            // interaction must be castable to GapInteraction, or Cast throws when ToList runs.
            errors.AddRange(Utilities.OnBackgroundUtil.ValidateQuestion(Background, Type, Gaps?.Cast<IGapOnBackground>().ToList(), SolutionInteractions.Cast<GapInteraction>().ToList()));
            return errors;
        }

        public bool ShowGaps { get; set; }

        public bool ShowGapBorders { get; set; }

        public bool Snapping { get; set; }

        /// <summary>
        /// Each gap contributes its lowest solution score, capped at 0 from above. Gap A with
        /// scores 2 and -1 adds -1, and gap B with scores 1 and 3 adds min(1, 0) = 0, so the total
        /// is -1. A gap with no interactions adds nothing.
        /// </summary>
        public override float CalculatedMinimumScore => SolutionInteractions.GroupBy(interaction => interaction.GapId).Select(grouping => grouping.OrderBy(interaction => interaction.Score).First()).Select(interaction => System.Math.Min(interaction.Score, 0)).Sum();
        /// <summary>
        /// Each gap contributes its highest solution score, with no cap. In the same example A adds
        /// 2 and B adds 3, giving 5.
        /// </summary>
        public override float CalculatedMaximumScore => SolutionInteractions.GroupBy(interaction => interaction.GapId).Select(grouping => grouping.OrderByDescending(interaction => interaction.Score).First()).Select(interaction => interaction.Score).Sum();
    }
}
