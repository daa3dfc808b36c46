/*
 * Input mask kinds; None is the zero default, then Custom, DateTime, Number.
 */
namespace MinoDex.Model.Item.Enums
{
    public enum MaskType
    {
        None,
        Custom,
        DateTime,
        Number
    }
}
