/*
 * Lets an item hold rubric score data that can be read and replaced.
 */
namespace MinoDex.Model.Item.Rubrics
{
    public interface IRubricScoringItem
    {
        RubricScoreData RubricScoreData { get; set; }
    }
}
