using System.Collections.Generic;

namespace MinoDex.Model.Item.ItemContent
{
    /// <summary>
    /// Represents a horizontal layout component i.e. a component that contains other components stacked horizontally.
    /// Derives from the <see cref="LayoutComponent"/> class.
    /// </summary>
                public class ContentRow : LayoutComponent
    {

        /// <summary>
        /// Construct a new instance of a <see cref="ContentRow"/> class and sets the Type property to Row.
        /// </summary>
        public ContentRow()
        {
            // Type is set in the constructor so the serialized type always matches the class.
            Type = ComponentType.Row;
        }

        /// <summary>
        /// List of columns in which each collections item can be a <see cref="ContentRow"/> or <see cref="ContentCol"/> instance.
        /// </summary>
        public List<IComponent> Columns { get; set; } = new List<IComponent>();
    }
}
