/*
 * Score display kinds; None is 0, so it is the default.
 */
namespace belviVel.Domain.Enums
{
    public enum ScoreType
    {
        None = 0,
        Percentage = 1,
        Exact = 2
    }
}
