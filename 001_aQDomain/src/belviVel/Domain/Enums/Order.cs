/*
 * Ordering modes numbered from 1; the unnamed 0 is the default value.
 */
namespace belviVel.Domain.Enums
{
    public enum Order
    {
        Unspecified = 1,
        Shuffled = 2,
        ShuffledWithLastFixed = 3,
        ShuffledWithFirstFixed = 4,
    }
}
