/*
 * Declares the question contract on top of scoring: an upload limit, a guess-correction flag, hint
 * and feedback texts, default per-interaction scores, score updating, scoring simplification and a
 * lookup of interaction components. A separate interface gives a read-only view of the initial and
 * solution interactions.
 */
using System.Collections.Generic;
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.ItemContent;

namespace MinoDex.Model.Item.Items
{
    public interface IQuestion : IScoringItem
    {
        uint MaximumAllowedStudentUploads { get; set; }

        bool AutomaticGuessCorrection { get; set; }

        string Hint { get; set; }

        string PositiveFeedback { get; set; }

        string NegativeFeedback { get; set; }

        string GeneralFeedback { get; set; }

        decimal DefaultInteractionCorrectScore { get; set; }
        
        decimal DefaultInteractionWrongScore { get; set; }

        decimal UpdateScore(decimal score, bool isAnswered, bool correct);

        void SimplifyScoring();
        List<IComponent> GetInteractionComponentParent();
    }

    /// <summary>
    /// The out modifier makes this interface covariant, so a question typed on GapInteraction can
    /// be used where one typed on Interaction is expected.
    /// </summary>
    public interface IQuestionWithInteractions<out TInteraction> where TInteraction : Interaction
    {
        TInteraction[] InitialInteractions { get; }

        TInteraction[] SolutionInteractions { get; }
    }
}
