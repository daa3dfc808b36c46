/*
 * A named media entry in a channel with a MIME type, which templates reference as header or footer
 * image.
 */
using aQ.Domain.Models.Entity;
using System.Collections.Generic;

namespace aQ.Domain.Models.Edumail;

public class Media : ChannelEntity
{
    public Media()
    {
        // Both sets start empty on construction.
        TemplatesFooterImage = new HashSet<Templates>();
        TemplatesHeaderImage = new HashSet<Templates>();
    }

    public string MimeType { get; set; }

    public int Id { get; set; }

    public string Name { get; set; }

    public virtual ICollection<Templates> TemplatesFooterImage { get; set; }

    public virtual ICollection<Templates> TemplatesHeaderImage { get; set; }
}
