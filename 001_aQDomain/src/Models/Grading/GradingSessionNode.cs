/*
 * Grading state for one tree node of one package session in one grading task stage. The
 * unconfirmed score and interactions sit beside nullable confirmed ones, with a Confirmed flag and
 * an optional ConfirmedOn time. Confirmation log rows keep the scores and interactions recorded at
 * each confirmation together with the grader. GradingSession relates the node to the grading
 * session for the same stage and package session.
 */
using aQ.Domain.Models.Sessions;
using aQ.Domain.Models.Tree;
using System;
using System.Collections.Generic;

namespace aQ.Domain.Models.Grading;

public class GradingSessionNode
{
    public int GradingSessionNodeId { get; set; }

    public int GradingTaskStageId { get; set; }

    public int TreeNodeId { get; set; }

    public int PackageSessionId { get; set; }

    public bool Confirmed { get; set; }

    public DateTimeOffset CreatedOn { get; set; }

    public DateTimeOffset ModifiedOn { get; set; }

    public DateTimeOffset? ConfirmedOn { get; set; }

    public string InternalNote { get; set; }

    public string Feedback { get; set; }

    public decimal UnconfirmedScore { get; set; }

    /// <summary>
    /// Nullable, unlike UnconfirmedScore, so it can stay empty while the node has no confirmed
    /// score.
    /// </summary>
    public decimal? ConfirmedScore { get; set; }

    public int GradingInteractionVersion { get; set; }

    public string UnconfirmedGradingInteractions { get; set; }

    public string ConfirmedGradingInteractions { get; set; }

    public virtual GradingTaskStage GradingTaskStage { get; set; } = null!;

    public virtual TreeNode TreeNode { get; set; } = null!;

    public virtual PackageSessions PackageSession { get; set; } = null!;

    public virtual GradingSession GradingSession { get; set; } = null!;

    public virtual ICollection<GradingSessionNodeConfirmationLog> GradingSessionNodeConfirmationLogs { get; set; }
}
