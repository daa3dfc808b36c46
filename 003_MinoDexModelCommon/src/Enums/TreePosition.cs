/*
 * Left or right tree placement, numbered 1 and 2, so 0 matches no member.
 */
namespace MinoDex.Model.Common.Enums
{
    public enum TreePosition
    {
        Left = 1,
        Right = 2
    }
}
