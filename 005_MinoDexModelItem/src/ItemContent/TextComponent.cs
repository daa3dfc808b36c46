using Newtonsoft.Json;
using MinoDex.Model.Item.ItemParts;

namespace MinoDex.Model.Item.ItemContent
{
    /// <summary>
    /// Represents a multimedia content layout component.
    /// Derives from the <see cref="ContentComponent"/> class and uses the default settings for a content layout.
    /// </summary>
                public class TextComponent : ContentComponent
    {
        /// <summary>
        /// Constructs a new instance of a <see cref="TextComponent"/> class adn sets the Type property to TextComponent
        /// </summary>
        public TextComponent()
        {
            // Type is fixed here so the layout can recognize this component.
            Type = ComponentType.TextComponent;
        }

        /// <summary>
        /// The HTML text content of the component.
        /// </summary>
        public string Html { get; set; }

    }
}
