using MinoDex.Model.Common.Enums;
using MinoDex.Model.Item.Behaviors;
using MinoDex.Model.Item.Items;

namespace MinoDex.Model.Item.ItemParts
{
    /// <summary>
    /// A button shown in the scenario player; interactions refer to it by Id.
    /// </summary>
    public class Button
                                    {
                        /// <summary>
        /// The ID of the button, referred to in all interactions related to this button
        /// </summary>
        public int Id { get; set; }

                        /// <summary>
        /// The color of the button
        /// </summary>
        public uint Color { get; set; }

                        /// <summary>
        /// The label of the button
        /// </summary>
        public string Label { get; set; }
    }
}
