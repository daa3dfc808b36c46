using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using System;
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Enums;
using MinoDex.Model.Item.General;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.ItemParts;
using MinoDex.Model.Item.Rubrics;
using MinoDex.Model.Item.Validation;

namespace MinoDex.Model.Item.Items
{
    /// <summary>
    /// Represents a type of question that allows the participant to attach (audio) files.
    /// </summary>
    public class OralQuestion : RubricQuestion<AssetInteraction>
    {
        /// <summary>
        /// Whether or not to record the webcam of the participant.
        /// </summary>
        public bool RecordWebcam { get; set; } = true;

        /// <summary>
        /// Whether or not to record the screen of the participant.
        /// </summary>
        public bool RecordScreen { get; set; } = true;

        public OralQuestion()
        {
            Type = ItemType.OralQuestion;
        }

        /// <summary>
        /// <inheritdoc cref="RubricQuestion{TInteraction}"/>
        /// </summary>
        public override float CalculatedMinimumScore
        {
            // With no rubric data the minimum is zero rather than whatever the rubric helper would
            // compute.
            get
            {
                if (RubricScoreData == null)
                {
                    return 0f;
                }

                return (float)GetRubricMinScore();
            }
        }

        /// <summary>
        /// <inheritdoc cref="RubricQuestion{TInteraction}"/>
        /// </summary>
        public override float CalculatedMaximumScore
        {
            // With no rubric data the maximum is zero, which matches the minimum's fallback.
            get
            {
                if (RubricScoreData == null)
                {
                    return 0f;
                }

                return (float)GetRubricMaxScore();
            }
        }
    }
}
