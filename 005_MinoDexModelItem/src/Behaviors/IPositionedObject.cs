/*
 * Describes an object that is placed at one settable point.
 */
using MinoDex.Model.Item.General;

namespace MinoDex.Model.Item.Behaviors
{
    public interface IPositionedObject
    {
        Point Position { get; set; }
    }
}
