/*
 * A sentence: an Id together with its string Value.
 */
namespace MinoDex.Model.Item.ItemParts
{
    public class Sentence
    {
        public int Id { get; set; }
        public string Value { get; set; }
    }
}
