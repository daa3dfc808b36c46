/*
 * Holds one criterion's grading result: feedback text, a decimal score and an optional level.
 */
namespace MinoDex.Model.Item.GradingInteractions
{
    public class CriterionGradingInteraction
    {
        public string Feedback { set; get; }
        
        public decimal Score { set; get; }
        
        public int? Level { set; get; }
    }
}
