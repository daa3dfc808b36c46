namespace MinoDex.Model.Item.Interactions
{
    public class DragInteraction : GapInteraction
    {
                /// <summary>
                /// The drag placed into the gap given by GapId.
                /// </summary>
                public int DragId { get; set; }

        /// <summary>
        /// The value of a drag interaction is the drag placed, not where it was dropped.
        /// </summary>
        public override bool ValueEquals(Interaction obj, Items.Item question)
        {
            return obj is DragInteraction drag && drag.DragId == DragId;
        }
    }
}
