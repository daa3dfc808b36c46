/*
 * Stores a named HTML template with its markup, creation time, type id, language and an optional
 * channel.
 */
using aQ.Domain.Models.Management;
using System;

namespace aQ.Domain.Models.Template
{
    public class HtmlTemplates
    {
        public int HtmlTemplateId { get; set; }
        public string Name { get; set; }
        public string Html { get; set; }
        public DateTime CreatedOn { get; set; }
        public int Type { get; set; }
        public int LanguageId { get; set; }
        /// <summary>
        /// ChannelId is nullable, so a template may belong to no channel at all.
        /// </summary>
        public int? ChannelId { get; set; }

        public Languages Language { get; set; }
        public HtmlTemplatesType TypeNavigation { get; set; }
    }
}
