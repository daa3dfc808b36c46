/*
 * Gap sizing choices; LongestAnswer is the zero default, Fixed the alternative.
 */
namespace MinoDex.Model.Item.Enums
{
    public enum GapSizing
    {
        LongestAnswer,
        Fixed
    }
}
