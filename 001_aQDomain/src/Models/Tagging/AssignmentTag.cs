/*
 * Joins a tag to a root tree structure, with navigations to both sides of the pair.
 */
using aQ.Domain.Models.Tree;

namespace aQ.Domain.Models.Tagging
{
    public class AssignmentTag
    {
        
        public int  TagId { get; set; }

        public int RootTreeStructureId { get; set; }

        public Tag Tag { get; set; }

        public TreeStructure RootTreeStructure { get; set; }

    }
}
