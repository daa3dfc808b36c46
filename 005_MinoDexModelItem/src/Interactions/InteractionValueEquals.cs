namespace MinoDex.Model.Item.Interactions
{
    public abstract partial class Interaction
    {
        /// <summary>
        /// Compares the value given in two interactions; by default that is what Equals compares.
        /// </summary>
        public virtual bool ValueEquals(Interaction obj, Item.Items.Item question)
        {
            return this.Equals(obj);
        }
    }
}
