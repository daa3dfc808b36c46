/*
 * Flat record holding the fields that PackageSessionNodes and PackageSessionNodesFinished share,
 * plus the ids of both and a Finished flag, with no navigation properties and no base class.
 */
using aQ.Domain.Models.Management;
using aQ.Domain.Models.Tree;
using System;

namespace aQ.Domain.Models.Sessions
{
    public class PackageSessionNodesAll
    {
        /// <summary>
        /// Both ids are nullable, so an object can carry the id of one node kind and leave the
        /// other null; Finished sits alongside them as a separate flag.
        /// </summary>
        public int? PackageSessionNodeId { get; set; }
        public int? PackageSessionNodeFinishedId { get; set; }
        public int PackageSessionId { get; set; }
        public int TreeNodeId { get; set; }
        public int? TimeSpentMs { get; set; }
        public int TimeUnavailableMs { get; set; }
        /// <summary>
        /// Score, ReducedScore and ReducedScoreMax start at -1, but ScoreMax has no initializer
        /// here and starts at 0, unlike in PackageSessionNodes.
        /// </summary>
        public decimal Score { get; set; } = -1;
        public decimal ScoreMax { get; set; }
        /// <summary>
        /// No InteractionsVersion field accompanies this text here, unlike the two node types.
        /// </summary>
        public string Interactions { get; set; }

        public bool BrainTeaser { get; set; }
        public int CompletionStatus { get; set; }

        public decimal ReducedScore { get; set; } = -1;
        public decimal ReducedScoreMax { get; set; } = -1;

        public string ContentInteractions { get; set; }

        public DateTimeOffset CreatedOn { get; set; }
        public DateTimeOffset ModifiedOn { get; set; }
        public int Version { get; set; }

        public decimal? OverriddenScore { get; set; }
        public decimal? OverriddenScoreMax { get; set; }
        public decimal? OverriddenReducedScore { get; set; }

        public bool Valid { get; set; }
        public Guid AccessCode { get; set; }

        public string AssetInteractions { get; set; }
        public int CorrectionViews { get; set; }

        /// <summary>
        /// Number of solution views
        /// </summary>
        public int SolutionViews { get; set; }

        /// <summary>
        /// Has the item been answered by the subject?
        /// </summary>
        public bool Answered { get; set; }

        /// <summary>
        /// Remaining time in milliseconds
        /// </summary>
        public int? RemainingTime { get; set; }

        public string TextComponentInteraction { get; set; }

        public bool Finished { get; set; }


    }
}
