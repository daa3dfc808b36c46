/*
 * Unit for count limits; Character is 0, so None is not the default.
 */
namespace MinoDex.Model.Item.Enums
{
    public enum CountLimitType
    {
        Character = 0,
        Word = 1,
        None = 2
    }
}
