/*
 * Describes an object by unsigned width and height, so neither can be negative.
 */
namespace MinoDex.Model.Item.Behaviors
{
    public interface IRectangularObject
    {
        uint Width { get; set; }
        uint Height { get; set; }
    }
}
