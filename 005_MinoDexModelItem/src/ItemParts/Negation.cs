/*
 * Pairs a Value string with an integer Range.
 */
namespace MinoDex.Model.Item.ItemParts
{
    public class Negation
    {
        public int Range { get; set; }
        
        public string Value { get; set; }
    }
}
