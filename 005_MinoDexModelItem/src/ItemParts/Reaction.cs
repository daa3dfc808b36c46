using MinoDex.Model.Item.Behaviors;
using MinoDex.Model.Item.General;

namespace MinoDex.Model.Item.ItemParts
{
    /// <summary>
    /// Tabbed content that also has buttons for the player to press.
    /// </summary>
    public class Reaction : TabContainer
    {
        /// <summary>
        /// The buttons that will be presented in the scenario player
        /// </summary>
        public Button[] Buttons { get; set; }
    }
}
