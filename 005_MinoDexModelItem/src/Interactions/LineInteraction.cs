/*
 * Interaction holding a line id, a content element and an accepted flag.
 */
using MinoDex.Model.Item.General;

namespace MinoDex.Model.Item.Interactions
{
	public class LineInteraction : Interaction
	{
        public int LineId { get; set; }

        public ContentElement Element { get; set; }

        public bool Accepted { get; set; }
    }
}
