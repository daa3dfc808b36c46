/*
 * Hint timing options; None is 0 and thus the default.
 */
namespace belviVel.Domain.Enums
{
    public enum HintType
    {
        None = 0,
        Immediate = 1,
        AtCorrection = 2
    }
}
