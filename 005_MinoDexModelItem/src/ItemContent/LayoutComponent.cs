namespace MinoDex.Model.Item.ItemContent
{
    /// <summary>
    /// Represents an abstract class of a layout component.
    /// Derives from the <see cref="IComponent"/> interface.
    /// </summary>
    public abstract class LayoutComponent : IComponent
    {
                        /// <summary>
                        /// Set by the ContentRow and ContentCol constructors.
                        /// </summary>
                        public ComponentType Type { get; set; }

        /// <summary>
        /// Determines whether an instance is inherited from the type <see cref="LayoutComponent"/>
        /// </summary>
        /// <returns>True if an instance is a layout-type instance, otherwise false</returns>
        public bool IsLayoutComponent()
        {
            // A fixed answer, so callers can tell layout from content without type checks.
            return true;
        }

        /// <summary>
        /// Determines whether an instance is inherited from the type <see cref="ContentComponent"/>
        /// </summary>
        /// <returns>True if an instance is a content-type instance, otherwise false</returns>
        public bool IsContentComponent()
        {
            return false;
        }
    }
}
