/*
 * Group kinds numbered from 1, so default value 0 names none.
 */
namespace belviVel.Domain.Enums
{
    public enum  GroupType
    {
        SuperAdminGroup = 1,
        SystemGroup = 2,
        NormalGroup = 3
    }
}
