using MinoDex.Model.Item.General;

namespace MinoDex.Model.Item.ItemParts
{
    /// <summary>
    /// Defines a choice part of an item, also called AVI or answer options
    /// </summary>
    public class Choice : ContentElement
    {
        /// <summary>
        /// Choice interactions look the choice up by this Id.
        /// </summary>
        public int Id { get; set; }
    }
}
