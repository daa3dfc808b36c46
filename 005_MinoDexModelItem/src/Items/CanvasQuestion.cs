/*
 * Models a drawing canvas with a background asset and colour settings. Both score bounds are fixed
 * at zero, so the item adds no points to any total.
 */
using MinoDex.Model.Item.Economatic;
using MinoDex.Model.Item.General;
using MinoDex.Model.Item.Interactions;

namespace MinoDex.Model.Item.Items
{
    public class CanvasQuestion : Question<CanvasInteraction>
    {
        public CanvasQuestion()
        {
            Type = Common.Enums.ItemType.Canvas;
        }

        public Asset Background { get; set; }
        public override float CalculatedMinimumScore => 0f;
        public override float CalculatedMaximumScore => 0f;
        public Colors Colors { get; set; }
        public string DefaultColor { get; set; }
        public bool AllowColorChange { get; set; }
    }
}
