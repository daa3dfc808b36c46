/*
 * Grading interaction that adds an asset id to the inherited feedback text.
 */
namespace MinoDex.Model.Item.GradingInteractions
{
   public class CanvasGradingInteraction : GradingInteraction
   {
      public string AssetId { get; set; }
   }
}
