/*
 * A table part with an Id and a content element as its header.
 */
using MinoDex.Model.Item.Behaviors;
using MinoDex.Model.Item.General;

namespace MinoDex.Model.Item.ItemParts
{
    public class TablePart
    {
                        public int Id { get; set; }

                        public ContentElement Header { get; set; }
    }
}
