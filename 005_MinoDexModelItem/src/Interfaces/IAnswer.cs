using MinoDex.Model.Item.Interactions;

namespace MinoDex.Model.Item.Interfaces
{
    /// <summary>
    /// An answer interface used for all kinds of QuestionType.
    /// </summary>
    public interface IAnswer<TInteraction> where TInteraction : Interaction
    {
        /// <summary>
        /// The interactions provided by the student.
        /// </summary>
        TInteraction[] Interactions { get; set; }

        /// <summary>
        /// When set, holds a manually given score for the answer.
        /// </summary>
        double? OverriddenScore { get; set; }
    }
}
