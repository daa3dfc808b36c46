using System.Collections.Generic;

namespace MinoDex.Model.Item.ItemContent
{
    /// <summary>
    /// Represents a vertical layout component i.e. a component that contains other components stacked vertically.
    /// Derives from the <see cref="LayoutComponent"/> class.
    /// </summary>
                public class ContentCol : LayoutComponent
    {
        /// <summary>
        /// Constructs a new instance of a <see cref="ContentCol"/> class and sets the type property to Column.
        /// </summary>
        public ContentCol()
        {
            // Type is set in the constructor so the serialized type always matches the class.
            Type = ComponentType.Column;
        }

        /// <summary>
        /// List of rows representing a vertical layout structure. Each collection item can be either a <see cref="ContentRow"/> or <see cref="ContentCol"/> instance.
        /// </summary>
        public List<IComponent> Rows { get; set; } = new List<IComponent>();
    }
}
