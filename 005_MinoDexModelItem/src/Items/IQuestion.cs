/*
 * Contract for a question over its interaction type. It carries scoring settings such as default
 * correct and wrong scores, the unanswered score and the scoring type, along with feedback and
 * hint texts, an upload limit, and minimum and maximum scores that are both calculated and
 * overridable. Its operations evaluate a whole answer or one interaction against the solutions,
 * test whether an answer counts as answered, adjust or simplify scoring and build an answer.
 */
using System.Collections.Generic;
using MinoDex.Model.Item.Enums;
using MinoDex.Model.Item.Evaluations;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.Interfaces;
using MinoDex.Model.Item.ItemContent;

namespace MinoDex.Model.Item.Items
{
    public interface IQuestion<TInteraction> where TInteraction : Interaction
    {
        #region Required

        bool AutomaticGuessCorrection { get; set; }
        float CalculatedMaximumScore { get; }
        float CalculatedMinimumScore { get; }
        float DefaultInteractionCorrectScore { get; set; }
        float DefaultInteractionWrongScore { get; set; }
        string GeneralFeedback { get; set; }
        string Hint { get; set; }
        uint MaximumAllowedStudentUploads { get; set; }
        float MaximumScore { get; }
        float MinimumScore { get; }
        string NegativeFeedback { get; set; }
        float? OverriddenMaximumScore { get; set; }
        float? OverriddenMinimumScore { get; set; }
        string PositiveFeedback { get; set; }
        ScoringType ScoringType { get; set; }
        float UnansweredScore { get; set; }

        #endregion

        #region Functions

        Evaluation<TInteraction> Evaluate(IAnswer<TInteraction> answer);
        InteractionEvaluation EvaluateInteraction(TInteraction interaction, TInteraction[] solutions, List<TInteraction> usedSolutions);
        List<IComponent> GetInteractionComponentParent();
        bool IsAnswered(TInteraction[] answerInteractions);
        void SimplifyScoring();
        float UpdateScore(float score, bool isAnswered, bool correct);

        #endregion
        /// <summary>
        /// Unlike the other members it takes base Interaction values rather than TInteraction,
        /// along with an optional overridden score.
        /// </summary>
        Answer<TInteraction> GetAnswer(Interaction[] interactions, double? overriddenScore);
    }
}
