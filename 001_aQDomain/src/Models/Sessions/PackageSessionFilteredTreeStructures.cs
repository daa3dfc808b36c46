/*
 * Joins a package session to a tree structure, one object per pair, with navigations to both
 * sides.
 */
using aQ.Domain.Models.Tree;

namespace aQ.Domain.Models.Sessions
{
    public class PackageSessionFilteredTreeStructures
    {
        public int PackageSessionId { get; set; }
        public int TreeStructureId { get; set; }

        public PackageSessions PackageSession { get; set; }
        public TreeStructure TreeStructure { get; set; }

    }
}
