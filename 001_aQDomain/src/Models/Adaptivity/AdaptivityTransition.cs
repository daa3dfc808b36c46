/*
 * Entity for a transition leaving a source block, with a comparison type, optional score and
 * choice, an end message, a finish flag and audit fields.
 */
using System;
using aQ.Domain.Enums;
using aQ.Domain.Models.Entity;
using aQ.Domain.Models.Management;
using aQ.Domain.Models.Planning;

namespace aQ.Domain.Models.Adaptivity;

public class AdaptivityTransition : ChannelEntity
{
    public int AdaptivityTransitionId { get; set; }

    public int SourceBlockId { get; set; }

    /// <summary>
    /// TargetBlockId and TargetBlock are nullable, unlike the source, so a transition can exist
    /// without a target block.
    /// </summary>
    public int? TargetBlockId { get; set; }

    public bool TargetIsFinish { get; set; }

    public int? ChoiceId { get; set; }

    /// <summary>
    /// null! only silences the nullable warning; a new instance still holds null until EndMessage
    /// is set.
    /// </summary>
    public string EndMessage { get; set; } = null!;

    public decimal? Score { get; set; }

    public TransitionComparisonType Type { get; set; }

    #region Timestamps

    public int CreatedBy { get; set; }

    public DateTimeOffset CreatedOn { get; set; }

    public int ModifiedBy { get; set; }

    public DateTimeOffset ModifiedOn { get; set; }

    #endregion

    #region Navigation properties

    public virtual AdaptivityBlock SourceBlock { get; set; }

    public virtual AdaptivityBlock? TargetBlock { get; set; }

    public virtual User CreatedByNavigation { get; set; }

    public virtual User ModifiedByNavigation { get; set; }

    #endregion
}
