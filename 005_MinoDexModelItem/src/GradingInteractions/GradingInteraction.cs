/*
 * Base grading result holding only a feedback string.
 */
namespace MinoDex.Model.Item.GradingInteractions
{
    public class GradingInteraction
    {
        public string Feedback { get; set; }
    }
}
