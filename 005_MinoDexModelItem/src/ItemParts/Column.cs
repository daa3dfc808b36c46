/*
 * A gap that acts as a target and has a content element as its header.
 */
using MinoDex.Model.Item.Behaviors;
using MinoDex.Model.Item.Items;
using MinoDex.Model.Item.General;
using MinoDex.Model.Item.Enums;

namespace MinoDex.Model.Item.ItemParts
{
    public class Column : Gap, ITarget
    {
        public ContentElement Header { get; set; }
    }
}
