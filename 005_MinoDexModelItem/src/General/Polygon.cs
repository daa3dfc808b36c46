/*
 * Describes a polygon as an array of integer points, null until set.
 */
namespace MinoDex.Model.Item.General
{
    public class Polygon
    {
        public Point[] Points { get; set; }
    }
}
