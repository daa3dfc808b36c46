/*
 * Entity for one block of an adaptive flow, tied to a root tree structure and optionally to an
 * assignment part, with creator and modifier audit fields. Its two transition collections hold
 * AdaptivityTransition rows, which reference blocks through SourceBlockId and TargetBlockId.
 */
using System;
using System.Collections.Generic;
using aQ.Domain.Models.Entity;
using aQ.Domain.Models.Management;
using aQ.Domain.Models.Planning;
using aQ.Domain.Models.Tree;

namespace aQ.Domain.Models.Adaptivity;

public class AdaptivityBlock : ChannelEntity
{
    public int AdaptivityBlockId { get; set; }

    public int Stage { get; set; }

    /// <summary>
    /// Nullable, unlike RootTreeStructureId, so a block may have no assignment part.
    /// </summary>
    public int? AssignmentPartTreeStructureId { get; set; }

    public int RootTreeStructureId { get; set; }

    public int CreatedBy { get; set; }

    public DateTimeOffset CreatedOn { get; set; }

    public int ModifiedBy { get; set; }

    public DateTimeOffset ModifiedOn { get; set; }

    public virtual TreeStructure RootTreeStructure { get; set; }

    public virtual TreeStructure AssignmentPart { get; set; }

    public virtual ICollection<AdaptivityTransition> SourceTransitions { get; set; }

    public virtual ICollection<AdaptivityTransition> TargetTransitions { get; set; }

    public virtual User CreatedByNavigation { get; set; }

    public virtual User ModifiedByNavigation { get; set; }
}
