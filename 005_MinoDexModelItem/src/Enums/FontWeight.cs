/*
 * Font weight choices; Normal is the zero default, Bold the alternative.
 */
namespace MinoDex.Model.Item.Enums
{
    public enum FontWeight
    {
        Normal,
        Bold
    }
}
