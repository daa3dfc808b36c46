/*
 * Header display options; None is 0, so it is also the default value.
 */
namespace belviVel.Domain.Enums
{
    public enum HeaderType
    {
        None = 0,
        FullHeader = 1,
        InformationBar = 2
    }
}
