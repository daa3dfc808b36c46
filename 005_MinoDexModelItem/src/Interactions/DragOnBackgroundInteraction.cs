using MinoDex.Model.Item.General;

namespace MinoDex.Model.Item.Interactions
{
    /// <summary>
    /// Represents the user interaction that was performed in the item.
    /// Will mostly be used for statistics and providing personalized feedback.
    /// </summary>
    public class DragOnBackgroundInteraction : DragInteraction
    {
                /// <summary>
                /// Where the drag was dropped on the background.
                /// </summary>
                public Point Position { get; set; }
    }
}
