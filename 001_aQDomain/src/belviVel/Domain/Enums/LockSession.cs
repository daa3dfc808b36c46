/*
 * Session lock modes starting at 1; default value 0 matches neither member.
 */
namespace belviVel.Domain.Enums
{
    public enum LockSession
    {
        None = 1,
        OnStart = 2,
    }
}
