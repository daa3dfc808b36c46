/*
 * Holds one named adaptivity record: step count, integer status, channel and who created and
 * changed it and when. TreeStructureId links it to one TreeStructure, and its AdaptivityDocument
 * holds the record's data, with that document's IdNavigation pointing back here.
 */
using System;
using aQ.Domain.Models.Tree;

namespace aQ.Domain.Models.Adaptivity
{
    public partial class AdaptivityData
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public int StepsCount { get; set; }
        public DateTimeOffset CreatedOn { get; set; }
        public Guid CreatedById { get; set; }
        public DateTimeOffset ModifiedOn { get; set; }
        public Guid ModifiedById { get; set; }
        public Guid ChannelId { get; set; }
        public int Status { get; set; }
        public int TreeStructureId { get; set; }

        public TreeStructure TreeStructure { get; set; }
        public AdaptivityDocument AdaptivityDocument { get; set; }
    }
}
