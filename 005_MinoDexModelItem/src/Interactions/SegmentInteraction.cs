/*
 * Text interaction tied to a segment id; equality still compares only Value.
 */
namespace MinoDex.Model.Item.Interactions
{
    public class SegmentInteraction : TextInteraction
    {
        public int SegmentId { get; set; }
    }

}
