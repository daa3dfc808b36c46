using System.Collections.Generic;
using Newtonsoft.Json;
using MinoDex.Model.Item.Utilities.JsonConverters;

namespace MinoDex.Model.Item.ItemContent
{
    public class ItemContent
    {
        /// <summary>
        /// Represents a collection of layout elements where each of items can be a <see cref="ContentRow"/> or <see cref="ContentCol"/> instance
        /// </summary>
                public List<IComponent> Rows = new List<IComponent>();
    }
}
