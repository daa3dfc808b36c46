/*
 * Score kind: none, percentage or exact, numbered 0 to 2.
 */
namespace MinoDex.Model.Common.Enums;

public enum ScoreType
{
    None = 0,
    Percentage = 1,
    Exact = 2
}
