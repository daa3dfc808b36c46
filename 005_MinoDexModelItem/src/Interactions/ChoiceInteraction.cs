using MinoDex.Model.Item.ItemParts;

namespace MinoDex.Model.Item.Interactions
{
    /// <summary>
    /// An interaction that represents the selection of a choice, also called AVI
    /// </summary>
    public class ChoiceInteraction : Interaction
    {
        /// <summary>
        /// The ID of the <see cref="Choice"/> associated with this choice.
        /// It can be looked up in the list of choices of the item
        /// </summary>
        public int ChoiceId { get; set; }

        /// <summary>
        /// Whether or not the choice was marked
        /// </summary>
        public bool Selected { get; set; }

        /// <summary>
        /// Two choice interactions are equal only when both the choice and its selected state
        /// match.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is ChoiceInteraction that))
            {
                return false;
            }

            return that.ChoiceId == this.ChoiceId
                && that.Selected == this.Selected;
        }

        public override int GetHashCode()
        {
            // The hash uses the same fields as Equals, so equal interactions get equal hashes.
            var hashCode = 899706167;
            hashCode = hashCode * -1521134295 + ChoiceId.GetHashCode();
            hashCode = hashCode * -1521134295 + Selected.GetHashCode();
            return hashCode;
        }
    }
}
