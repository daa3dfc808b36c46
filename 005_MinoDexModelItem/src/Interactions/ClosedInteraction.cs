/*
 * Abstract interaction subtype with no members of its own, serving only as a common base.
 */
namespace MinoDex.Model.Item.Interactions
{
    public abstract class ClosedInteraction : Interaction 
    {
        
    }
}
