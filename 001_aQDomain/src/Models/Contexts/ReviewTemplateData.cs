/*
 * Switches controlling what a review shows: the score and its type, per-criterion scores,
 * correction, solution, feedback, grader feedback, the print button and the grader name.
 * GetDefault builds the standard settings, Clone copies them, and Equals compares all ten
 * properties one by one.
 */
using System;
using MinoDex.Model.Common.Enums;

namespace aQ.Domain.Models.Contexts
{
    public class ReviewTemplateData : IEquatable<ReviewTemplateData>
    {
        public bool ShowScore { get; set; }
        public ScoreType ScoreType { get; set; }

        public bool ShowScorePerCriterion { get; set; }
        public bool ShowCorrection { get; set; }
        public bool ShowSolution { get; set; }
        public bool ShowFeedback { get; set; }
        public bool ShowGraderFeedback { get; set; }
        public bool ShowGraderFeedbackPerCriterion { get; set; }
        public bool ShowPrintButton { get; set; }
        public bool ShowGraderName { get; set; }

        /// <summary>
        /// Every display switch is on except ShowPrintButton and ShowGraderName, and the score is
        /// shown as a percentage.
        /// </summary>
        public static ReviewTemplateData GetDefault()
        {
            return new ReviewTemplateData
            {
                ShowScore = true,
                ScoreType = ScoreType.Percentage,
                ShowScorePerCriterion = true,
                ShowCorrection = true,
                ShowSolution = true,
                ShowFeedback = true,
                ShowGraderFeedback = true,
                ShowGraderFeedbackPerCriterion = true,
                ShowPrintButton = false,
                ShowGraderName = false
            };
        }

        /// <summary>
        /// Builds a new instance and assigns each of the ten properties from this one.
        /// </summary>
        public ReviewTemplateData Clone()
        {
            return new ReviewTemplateData
            {
                ShowScore = ShowScore,
                ScoreType = ScoreType,
                ShowScorePerCriterion = ShowScorePerCriterion,
                ShowCorrection = ShowCorrection,
                ShowSolution = ShowSolution,
                ShowFeedback = ShowFeedback,
                ShowGraderFeedback = ShowGraderFeedback,
                ShowGraderFeedbackPerCriterion = ShowGraderFeedbackPerCriterion,
                ShowPrintButton = ShowPrintButton,
                ShowGraderName = ShowGraderName
            };
        }

        /// <summary>
        /// other must not be null, because the first comparison reads other.ShowScore and would
        /// throw. Example: two results of GetDefault compare equal, but setting ShowPrintButton to
        /// true on one of them makes the result false.
        /// </summary>
        public bool Equals(ReviewTemplateData other)
        {
            return ShowScore == other.ShowScore
                   && ScoreType == other.ScoreType
                   && ShowScorePerCriterion == other.ShowScorePerCriterion
                   && ShowCorrection == other.ShowCorrection
                   && ShowSolution == other.ShowSolution
                   && ShowFeedback == other.ShowFeedback
                   && ShowGraderFeedback == other.ShowGraderFeedback
                   && ShowGraderFeedbackPerCriterion == other.ShowGraderFeedbackPerCriterion
                   && ShowPrintButton == other.ShowPrintButton
                   && ShowGraderName == other.ShowGraderName;
        }
    }
}
