/*
 * Four sides; a default Location value is Top, since it is declared first.
 */
namespace MinoDex.Model.Item.Enums
{
    public enum Location
    {
        Top,
        Right,
        Bottom,
        Left
    }
}
