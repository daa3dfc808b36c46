/*
 * A content element with an Id, used as a draggable piece.
 */
using MinoDex.Model.Item.Behaviors;
using MinoDex.Model.Item.General;

namespace MinoDex.Model.Item.ItemParts
{
    public class Drag : ContentElement
    {
        public int Id { get; set; }       
    }
}
