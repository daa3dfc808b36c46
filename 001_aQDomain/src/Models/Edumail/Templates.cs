/*
 * A channel's mail layout: optional header and footer images given by media id, background and
 * border colours and border thickness for each, footer and welcome texts and a link colour.
 * Campaigns point back to the template they use.
 */
using aQ.Domain.Models.Entity;
using System.Collections.Generic;

namespace aQ.Domain.Models.Edumail;

public class Templates : ChannelEntity
{
    public Templates()
    {
        // Starts the campaign set empty on construction.
        Campaigns = new HashSet<Campaigns>();
    }
    public int Id { get; set; }

    public string Name { get; set; }

    public bool IsDefault { get; set; }

    /// <summary>
    /// Nullable, so a template can have no header image; FooterImageId works the same way for the
    /// footer.
    /// </summary>
    public int? HeaderImageId { get; set; }

    public string HeaderBackgroundColor { get; set; }

    public string HeaderBorderColor { get; set; }

    public int HeaderBorderThickness { get; set; }

    public int? FooterImageId { get; set; }

    public string FooterBackgroundColor { get; set; }

    public string FooterBorderColor { get; set; }

    public int FooterBorderThickness { get; set; }

    public string FooterText { get; set; }

    public string FooterTextColor { get; set; }

    public string LinkColor { get; set; }

    public string WelcomeText { get; set; }

    public Media FooterImage { get; set; }

    public Media HeaderImage { get; set; }

    public ICollection<Campaigns> Campaigns { get; set; }
}
