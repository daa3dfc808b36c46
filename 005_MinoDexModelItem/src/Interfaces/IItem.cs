using System;
using  MinoDex.Model.Common.Enums;

namespace MinoDex.Model.Item.Interfaces
{
    /// <summary>
    /// Defines an item class
    /// </summary>
    public interface IItem : IHasId
    {
        /// <summary>
        /// Metadata of the item
        /// </summary>
        MetaData? MetaData { get; set; }
        /// <summary>
        /// Type of the item object
        /// </summary>
        ItemType Type { get; }

        /// <summary>
        /// Gets the informal id.
        /// </summary>
        /// <value>
        /// The informal id.
        /// </value>
        string InformalId { get; set; }

        /// <summary>
        /// Determines whether this instance is viewable.
        /// </summary>
        bool IsViewable { get; }

        /// <summary>
        /// Username which created the item
        /// </summary>
        string CreatedBy { get; }
    }
}
