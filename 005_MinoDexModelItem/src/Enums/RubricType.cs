/*
 * Three rubric kinds; a default RubricType value is Criteria, since it is declared first.
 */
namespace MinoDex.Model.Item.Enums
{
    public enum RubricType
    {
        Criteria,
        RubricFixedScore,
        RubricRangeScore
    }
}
