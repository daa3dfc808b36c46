/*
 * Text answer compared by Value alone: any two TextInteractions, subclasses included, are equal
 * when their Value strings are equal or both null. The hash follows Value, and null hashes to 0.
 */
namespace MinoDex.Model.Item.Interactions
{
    public class TextInteraction : Interaction
    {
        public string Value { get; set; }

        public override bool Equals(object other)
        {
            bool result = false;
            if (other is TextInteraction)
            {
                TextInteraction textInteraction = other as TextInteraction;
                result = object.Equals(Value, textInteraction.Value);
            }

            return result;
        }

        public override int GetHashCode()
        {
            return Value?.GetHashCode() ?? 0;
        }
    }
}
