namespace MinoDex.Model.Item.Interactions
{
    public class DragInteraction : GapInteraction
    {
                /// <summary>
                /// The drag placed into the gap given by GapId.
                /// </summary>
                public int DragId { get; set; }
    }
}
