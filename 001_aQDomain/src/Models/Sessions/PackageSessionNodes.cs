/*
 * Holds the per-tree-node state of a package session: time spent and unavailable, scores with
 * reduced and overridden variants, interaction text fields, view counters and remaining time. It
 * implements IPackageSessionNode alongside PackageSessionNodesFinished, which carries the same
 * core fields plus grading data, and it owns a collection of PackageSessionNodesLog entries.
 */
using aQ.Domain.Models.Entity;
using aQ.Domain.Models.Tree;
using System;
using System.Collections.Generic;

namespace aQ.Domain.Models.Sessions
{
    public class PackageSessionNodes: ChannelEntity, IPackageSessionNode
    {
        /// <summary>
        /// Starts the log collection empty so entries can be added to a new node without a null
        /// check.
        /// </summary>
        public PackageSessionNodes()
        {
            PackageSessionNodesLog = new HashSet<PackageSessionNodesLog>();
        }
     
        public int PackageSessionNodeId { get; set; }
        public int PackageSessionId { get; set; }
        public int TreeNodeId { get; set; }
        public int? TimeSpentMs { get; set; }
        public int TimeUnavailableMs { get; set; }
       
        /// <summary>
        /// Starts at -1 rather than 0, so a node whose score was never set can be told apart from
        /// one that scored 0; ScoreMax and both reduced scores start at -1 the same way.
        /// </summary>
        public decimal Score { get; set; } = -1;

        public decimal ScoreMax { get; set; } = -1;

        /// <summary>
        /// Stored per object; the static InteractionsModelVersion below is not stored.
        /// </summary>
        public int InteractionsVersion { get; set; }
        
        public string Interactions { get; set; }
        
        public bool BrainTeaser { get; set; }
        
        public int CompletionStatus { get; set; }

        public decimal ReducedScore { get; set; } = -1;

        public decimal ReducedScoreMax { get; set; } = -1;

        public string ContentInteractions { get; set; }

        public DateTimeOffset CreatedOn { get; set; }
        
        public DateTimeOffset ModifiedOn { get; set; }
        
        public int Version { get; set; }

        /// <summary>
        /// Null means no override is set; these three overrides use nullability instead of the -1
        /// starting value used above.
        /// </summary>
        public decimal? OverriddenScore { get; set; }

        public decimal? OverriddenScoreMax { get; set; }

        public decimal? OverriddenReducedScore { get; set; }
        
        public bool Valid { get; set; }
        
        public Guid AccessCode { get; set; }

        public string AssetInteractions { get; set; }

        /// <summary>
        /// Number of correction views
        /// </summary>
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

        public PackageSessions PackageSession { get; set; }

        public TreeNode TreeNode { get; set; }

        public ICollection<PackageSessionNodesLog> PackageSessionNodesLog { get; set; }

        /// <summary>
        /// Expression-bodied static property: it returns 1 on every read, is shared by all
        /// instances and cannot be assigned.
        /// </summary>
        public static int InteractionsModelVersion => 1;
    }
}
