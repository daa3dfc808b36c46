/*
 * Describes an object by a settable list of points that outline it.
 */
using System.Collections.Generic;
using MinoDex.Model.Item.General;

namespace MinoDex.Model.Item.Behaviors
{
    public interface IPolygonObject
    {
        List<Point> Points { get; set; }
    }
}
