/*
 * A grading interaction that adds a list of criterion grading results.
 */
using System.Collections.Generic;

namespace MinoDex.Model.Item.GradingInteractions
{
    public class RubricGradingInteraction : GradingInteraction
    {
        public List<CriterionGradingInteraction> CriteriaInteractions { set; get; }
    }
}
