/*
 * An answer's data: an array of interactions of one chosen type and a nullable score.
 */
using MinoDex.Model.Item.Interactions;

namespace MinoDex.Model.Item.Items
{
    public class Answer<TInteraction> : Interfaces.IAnswer<TInteraction>
        where TInteraction : Interaction
    {
        public TInteraction[] Interactions { get; set; }
        public double? OverriddenScore { get; set; }
    }
}
