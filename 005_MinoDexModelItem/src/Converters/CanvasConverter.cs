/*
 * Turns a generic item into a canvas question by delegating to the inherited ConvertToQuestion
 * with CanvasInteraction, ItemType.Canvas and the extra true argument.
 */
using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Behaviors;
using MinoDex.Model.Item.Enums;
using MinoDex.Model.Item.ItemParts;
using MinoDex.Model.Item.General;
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.Items;

namespace MinoDex.Model.Item.Converters
{
    public class CanvasConverter : QuestionConverter,ICanvasConverter
    {
        public CanvasQuestion ConvertToCanvasQuestion(Item.Items.Item source)
        {
            return ConvertToQuestion<CanvasQuestion, CanvasInteraction>(source, ItemType.Canvas, true);
        }
    }
}
