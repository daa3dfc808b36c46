/*
 * Interaction that pairs a drag id with an order value.
 */
namespace MinoDex.Model.Item.Interactions
{
	public class SortableInteraction : Interaction
	{
        public int DragId { get; set; }

        public int Order { get; set; }
	}
}
