/*
 * Answer shape; Evaluation.UpdateFromAnswer copies any set OverriddenScore, cast to float.
 */
using MinoDex.Model.Item.Interactions;

namespace MinoDex.Model.Item.Interfaces
{
    public interface IAnswer
    {
        Interaction[] Interactions { get; set; }
        double? OverriddenScore { get; set; }
    }
}
