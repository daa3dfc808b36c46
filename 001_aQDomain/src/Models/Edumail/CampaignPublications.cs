/*
 * Places a tree structure in a campaign, linked by both ids; Order holds its position among that
 * campaign's publications.
 */
using aQ.Domain.Models.Tree;

namespace aQ.Domain.Models.Edumail;

public class CampaignPublications
{
    public int CampaignId { get; set; }

    public int TreeStructureId { get; set; }

    public int Order { get; set; }

    public Campaigns Campaign { get; set; } = null!;

    public TreeStructure TreeStructure { get; set; } = null!;
}
