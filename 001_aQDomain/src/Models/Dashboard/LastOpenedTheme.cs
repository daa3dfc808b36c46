/*
 * Last-opened entry pointing at a theme by id and reference.
 */
using aQ.Domain.Models.Theming;

namespace aQ.Domain.Models.Dashboard
{
    public class LastOpenedTheme : LastOpened
    {
        public int ThemeId { get; set; }
        public virtual Theme Theme { get; set; }
    }
}
