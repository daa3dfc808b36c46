/*
 * Border styles; None is the zero default, Solid draws a border.
 */
namespace MinoDex.Model.Item.Enums
{
    public enum BorderStyle
    {
        None,
        Solid
    }
}
