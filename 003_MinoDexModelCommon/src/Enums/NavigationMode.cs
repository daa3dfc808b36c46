/*
 * Five navigation modes numbered 1 to 5: linear, or free variants, some limited to a component.
 */
namespace MinoDex.Model.Common.Enums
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
