using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.Interfaces;

namespace aQ.Domain.Models.Sessions
{

    /// <summary>
    /// Answer given in a session, with an optional manual score set alongside the interactions.
    /// </summary>
    public class Answer : IAnswer
    {
        /// <summary>
        /// Save the full XML, so various answers can be evaluated, and if interaction types get replaced in the future,
        /// no unused interaction columns will be needed. 
        /// </summary>
        public Interaction[] Interactions { get; set; }

        /// <summary>
        /// Null means no override is set; a value replaces the evaluated score.
        /// </summary>
        public double? OverriddenScore { get; set; }


    }
}
