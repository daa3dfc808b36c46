/*
 * Left or right side, 1 and 2; default value 0 names neither.
 */
namespace belviVel.Domain.Enums
{
    public enum TreePosition
    {
        Left = 1,
        Right = 2,
    }
}
