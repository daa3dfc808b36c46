/*
 * A named error category identified by its Id.
 */
using MinoDex.Model.Item.Validation;

namespace MinoDex.Model.Item.ItemParts
{
    public class ErrorCategory
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
