/*
 * Wraps a single URL string, with no check of its form.
 */
namespace MinoDex.Model.Item.General
{
    public class Hyperlink
    {
        public string Url { get; set; }
    }
}
