using aQ.Domain.Models.Management;
using EntityFrameworkCore.Projectables;
using System.Linq;

namespace aQ.Domain.Models.Tree;

/// <summary>
/// A node of an assignment's structure, stored as a nested set under its root.
/// </summary>
public class TreeStructure
{
    public int TreeStructureId { get; set; }

    public int RootTreeStructureId { get; set; }

    public int LeftValue { get; set; }

    public int RightValue { get; set; }

    public virtual Channel Channel { get; set; }

    /// <summary>
    /// Ancestors in a nested-set tree are the nodes of the same root whose left/right bounds
    /// enclose this node's bounds, the node itself included. Ordering by LeftValue puts the root
    /// first, so a node 7 under 3 under 1 yields "1>3>7". A node with no Channel gets null rather
    /// than an empty path.
    /// </summary>
    [Projectable]
    public string Path => Channel == null ? null : string.Join(">", Channel.TreeStructures
        .Where(x => x.RootTreeStructureId == RootTreeStructureId && x.LeftValue <= LeftValue && x.RightValue >= RightValue)
        .OrderBy(x => x.LeftValue)
        .Select(x => x.TreeStructureId));
}
