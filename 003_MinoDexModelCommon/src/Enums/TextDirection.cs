/*
 * Text direction, right-to-left or left-to-right, stored as 0 or 1.
 */
namespace MinoDex.Model.Common.Enums
{
    public enum TextDirection
    {
        RightToLeft = 0, // default
        LeftToRight = 1
    }
}
