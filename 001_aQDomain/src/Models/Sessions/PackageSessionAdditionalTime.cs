/*
 * Joins a package session to a tree node and holds two extra time amounts for that pairing, with
 * navigations to both ends.
 */
using aQ.Domain.Models.Tree;

namespace aQ.Domain.Models.Sessions
{
    public class PackageSessionAdditionalTime
    {
        public int PackageSessionId { get; set; }
        public int TreeNodeId { get; set; }
        public int AdditionalTime { get; set; }
        public int AdditionalExampleTime { get; set; }

        public PackageSessions PackageSession { get; set; }
        public TreeNode TreeNode { get; set; }

    }
}
