/*
 * Names an HTML template type and lists the templates of that type. The list starts as an empty
 * set.
 */
using System.Collections.Generic;

namespace aQ.Domain.Models.Template
{
    public class HtmlTemplatesType
    {
        public HtmlTemplatesType()
        {
            this.HtmlTemplates = new HashSet<HtmlTemplates>();
        }

        public int HtmlTemplateTypeId { get; set; }
        public string Name { get; set; }

        public ICollection<HtmlTemplates> HtmlTemplates { get; set; }
    }
}
