/*
 * Gap placed on a background, adding position, end points, a sizing mode and a width to the basic
 * gap data.
 */
using MinoDex.Model.Item.Enums;
using MinoDex.Model.Item.General;

namespace MinoDex.Model.Item.Behaviors
{
    public interface IGapOnBackground : IGap
    {
        Point Position { get; set; }
        Point[] EndPoints { get; set; }
        GapSizing Sizing { get; set; }
        uint Width { get; set; }
    }
}
