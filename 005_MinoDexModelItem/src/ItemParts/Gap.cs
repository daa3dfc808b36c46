/*
 * An inline gap placed at Index within the text, carrying its own font size, weight and style.
 */
using MinoDex.Model.Item.Behaviors;
using MinoDex.Model.Item.General;
using MinoDex.Model.Item.Enums;

namespace MinoDex.Model.Item.ItemParts
{
    public class Gap : InteractionElement, IInline, IGap
    {
        public int Index { get; set; }
        
        public uint FontSize { get; set; }
        public FontWeight FontWeight { get; set; }
        public FontStyle FontStyle { get; set; }
    }
}
