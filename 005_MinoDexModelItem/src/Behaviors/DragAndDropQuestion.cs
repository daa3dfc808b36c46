/*
 * Gap question built on drag interactions whose gaps are ITarget values, adding the available Drag
 * pieces and an InfinitePiles flag.
 */
using MinoDex.Model.Item.Interactions;
using MinoDex.Model.Item.ItemParts;

namespace MinoDex.Model.Item.Behaviors
{
    public abstract class DragAndDropQuestion<TInteraction, TTarget> : GapsQuestion<TTarget, TInteraction>
        where TInteraction : DragInteraction
        where TTarget : ITarget
    {
        public Drag[] Drags { get; set; }

        public bool InfinitePiles { get; set; }
    }
}
