/*
 * Standard or scientific calculator, stored as 0 or 1.
 */
namespace MinoDex.Model.Common.Enums
{
    public enum CalculatorType
    {
        Standard = 0,
        Scientific = 1,
    }
}
