/*
 * Abstract interaction base whose only addition is the IsCatchAll flag.
 */
namespace MinoDex.Model.Item.Interactions
{
    public abstract class OpenInteraction : Interaction
    {
        public bool IsCatchAll { get; set; }
    }
}
