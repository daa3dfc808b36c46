using System.Collections.Generic;
using MinoDex.Model.Item.Evaluations;
using MinoDex.Model.Item.Interactions;

namespace MinoDex.Model.Item.Evaluations
{
    /// <summary>
    /// Score holder for a revise-text question that also carries the list of error selections made
    /// for it.
    /// </summary>
    public class ReviseTextEvaluation : Evaluation<SelectErrorInteraction>
    {
        public ReviseTextEvaluation(float score, bool correct, bool answered, float maximumScore, List<ErrorSelection> errorSelections, float? overriddenScore = null)
            : base(score, correct, answered, maximumScore, overriddenScore)
        {
            // The selections are renumbered 0, 1, 2 in list order, overwriting any existing Id on
            // the passed objects; a null list is stored as null.
            if (errorSelections != null)
            {
                int id = 0;
                foreach (ErrorSelection err in errorSelections)
                {
                    err.Id = id;
                    id++;
                }
            }

            ErrorSelections = errorSelections;
        }

        public List<ErrorSelection> ErrorSelections { get; set; }
    }
}
