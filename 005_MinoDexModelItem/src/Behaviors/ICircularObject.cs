/*
 * Describes a round object by separate horizontal and vertical integer radii.
 */
namespace MinoDex.Model.Item.Behaviors
{
    public interface ICircularObject
    {
        int RadiusX { get; set; }
        int RadiusY { get; set; }
    }
}
