/*
 * Scoring modes; Standard is the zero default, then MinMax and Recalculated.
 */
namespace MinoDex.Model.Item.Enums
{
    public enum ScoringType
    {
        Standard,
        MinMax,
        Recalculated
    }
}
