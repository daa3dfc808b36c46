namespace MinoDex.Model.Item.Enums
{
    /// <summary>
    /// Hotspot types: consists of (in order) a circle, a rectangle and a polygon.
    /// </summary>
    public enum HotspotType
    {
        /// <summary>
        /// Circle is 0 and so the default.
        /// </summary>
        Circle,
        Rectangle,
        Polygon
    }
}
