/*
 * Five navigation modes numbered 1 to 5; default value 0 is unnamed.
 */
namespace belviVel.Domain.Enums
{
    public enum NavigationMode
    {
        Linear = 1,
        FreeNavInComponentWithOverview = 2,
        FreeNav = 3,
        FreeNavInComponentWithoutOverview = 4,
        FreeNavWithSequence = 5
    }
}
