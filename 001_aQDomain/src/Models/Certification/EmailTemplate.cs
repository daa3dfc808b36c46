/*
 * Per-language email template naming a template file, a subject line and a resources string.
 * ChannelId is nullable, so a template can exist without a channel.
 */
using aQ.Domain.Models.Entity;
using aQ.Domain.Models.Management;

namespace aQ.Domain.Models.Certification;

public partial class EmailTemplate
{
    public int EmailTemplateId { get; set; }

    public DateTimeOffset CreatedOn { get; set; }

    public int LanguageId { get; set; }

    public int? ChannelId { get; set; }

    public string Resources { get; set; }

    public string TemplateFileName { get; set; }

    public string Subject { get; set; }

    public Channel Channel { get; set; }

    public Languages Language { get; set; }
}
