/*
 * A column that holds an array of drags.
 */
namespace MinoDex.Model.Item.ItemParts
{
    public class Sortable : Column
    {
        public Drag[] Drags { get; set; }
    }
}
