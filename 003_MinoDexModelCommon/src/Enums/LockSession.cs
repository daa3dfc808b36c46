/*
 * Session lock mode, none or on start, numbered from 1.
 */
namespace MinoDex.Model.Common.Enums
{
    public enum LockSession
    {
        None = 1,
        OnStart = 2
    }
}
