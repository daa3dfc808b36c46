/*
 * Adds an integer rotation angle to an object that has a position.
 */
namespace MinoDex.Model.Item.Behaviors
{
    public interface IPositionedRotatableObject : IPositionedObject
    {
        int Angle { get; set; }
    }
}
