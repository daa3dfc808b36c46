/*
 * Contract for one tree node's record within a package session; it links the two by id and carries
 * time spent, scores, interaction strings, view counters and audit timestamps.
 */
namespace aQ.Domain.Models.Sessions;

public interface IPackageSessionNode
{
    int PackageSessionId { get; set; }
    int TreeNodeId { get; set; }
    /// <summary>
    /// Nullable, unlike TimeUnavailableMs, so an unknown time is kept apart from zero.
    /// </summary>
    int? TimeSpentMs { get; set; }
    int TimeUnavailableMs { get; set; }
    decimal Score { get; set; }
    decimal ScoreMax { get; set; }
    /// <summary>
    /// Declared nullable, unlike ContentInteractions, AssetInteractions and
    /// TextComponentInteraction.
    /// </summary>
    string? Interactions { get; set; }
    bool BrainTeaser { get; set; }
    int CompletionStatus { get; set; }
    decimal ReducedScore { get; set; }
    decimal ReducedScoreMax { get; set; }
    string ContentInteractions { get; set; }
    DateTimeOffset CreatedOn { get; set; }
    DateTimeOffset ModifiedOn { get; set; }
    int Version { get; set; }
    /// <summary>
    /// The override fields are nullable, unlike Score, ScoreMax and ReducedScore.
    /// </summary>
    decimal? OverriddenScore { get; set; }
    decimal? OverriddenScoreMax { get; set; }
    decimal? OverriddenReducedScore { get; set; }
    bool Valid { get; set; }
    Guid AccessCode { get; set; }
    string AssetInteractions { get; set; }
    int CorrectionViews { get; set; }
    int SolutionViews { get; set; }
    bool Answered { get; set; }
    string TextComponentInteraction { get; set; }
}
