/*
 * Renders fixed text as HTML. Each Content entry becomes a paragraph carrying the Id in its
 * classes, and all paragraphs sit inside a non-editable div.
 */
using System.Linq;

namespace MinoDex.Model.Item.ItemParts
{
    public class FixedPrefilledText
    {
        public int Id { get; set; }

        public string[] Content { get; set; }

        public string[] ContentStyle { get; set; }

        public string Render()
        {
            var allcontent = string.Join("", Content.Select((x, i) =>
            {
                // Styles pair with rows by index. Rows past the end of ContentStyle, or every row
                // when it is null, get no style attribute.
                var style = ContentStyle != null && ContentStyle.Length > i ? " style='" + ContentStyle[i] + "'" : "";
                return $"<p class='fixed-prefilled-text-content-row fixed-prefilled-text-content-row-{Id}'{style}>{x}</p>";
                }));
            return $"<div id='fixed-prefilled-text-id-{Id}-content' class='fixed-prefilled-text-content' contenteditable='false'>{allcontent}</div>";
        }
    }
}
