/*
 * End message: none, based on pass/fail, or based on score.
 */
namespace MinoDex.Model.Common.Enums
{
    public enum EndMessageType
    {
        None = 0,
        BasedOnPassFail = 1,
        BasedOnScore = 2
    }
}
