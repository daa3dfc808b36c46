using Newtonsoft.Json;
using MinoDex.Model.Item.ItemParts;

namespace MinoDex.Model.Item.ItemContent
{
    /// <summary>
    /// Represents a multimedia content layout component that can also contain user interactions.
    /// Derives from the <see cref="ContentComponent"/> class.
    /// </summary>
                public class InteractionComponent : ContentComponent
    {
        /// <summary>
        /// Only Type differs from the default content component settings.
        /// </summary>
        public InteractionComponent()
        {
            // Type is fixed here so the layout can recognize this component.
            Type = ComponentType.InteractionComponent;
        }
    }
}
