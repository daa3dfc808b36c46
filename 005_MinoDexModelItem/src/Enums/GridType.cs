/*
 * Three grid modes; a default GridType value is Legacy, since it is declared first.
 */
namespace MinoDex.Model.Item.Enums
{
    public enum GridType
    {
        Legacy,
        Automatic,
        Fixed
    }
}
