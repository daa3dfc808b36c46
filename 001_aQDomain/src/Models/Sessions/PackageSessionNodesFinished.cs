/*
 * Holds a session node record with the same time, score and interaction fields as
 * PackageSessionNodes plus grading data: who graded it and when, grader feedback, a grading
 * interaction with its version, and a flag for changes after grading. It also implements
 * IPackageSessionNode, links to a single PackageSessionNodesGrading record and owns a
 * PackageSessionNodesLog collection.
 */
using aQ.Domain.Models.Entity;
using aQ.Domain.Models.Management;
using aQ.Domain.Models.Tree;
using System;
using System.Collections.Generic;

namespace aQ.Domain.Models.Sessions
{
    public class PackageSessionNodesFinished : ChannelEntity, IPackageSessionNode
    {
        /// <summary>
        /// The log collection starts empty, as in PackageSessionNodes, so new entries can be added
        /// without a null check.
        /// </summary>
        public PackageSessionNodesFinished()
        {
            PackageSessionNodesLog = new HashSet<PackageSessionNodesLog>();
        }

        public int PackageSessionNodeFinishedId { get; set; }

        public int PackageSessionId { get; set; }
        public int TreeNodeId { get; set; }
        public int? TimeSpentMs { get; set; }
        public int TimeUnavailableMs { get; set; }
        /// <summary>
        /// No -1 initializers here: Score, ScoreMax and both reduced scores start at 0 on a new
        /// instance.
        /// </summary>
        public decimal Score { get; set; }
        public decimal ScoreMax { get; set; }
        public int InteractionsVersion { get; set; }
        public string Interactions { get; set; }
        public bool BrainTeaser { get; set; }
        public int CompletionStatus { get; set; }

        public decimal ReducedScore { get; set; }
        public decimal ReducedScoreMax { get; set; }
        public string ContentInteractions { get; set; }

        public DateTimeOffset CreatedOn { get; set; }
        public DateTimeOffset ModifiedOn { get; set; }

        /// <summary>
        /// Both are null when no grader is set; GradedByNavigation resolves the id to a User.
        /// </summary>
        public int? GradedBy { get; set; }
        public DateTimeOffset? GradedOn { get; set; }

        public int Version { get; set; }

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
        /// Whether the item has changed after grading
        /// </summary>
        public bool ItemHasChangedAfterGrading { get; set; }

        /// <summary>
        /// What feedback the grader has sent
        /// </summary>
        public string GradingFeedback { get; set; }

        /// <summary>
        /// Model version for grading interaction
        /// </summary>
        public int GradingInteractionVersion { get; set; }

        /// <summary>
        /// Text of the grading interaction; GradingInteractionVersion on the same object records
        /// its model version.
        /// </summary>
        public string GradingInteraction { get; set; }

        /// <summary>
        /// Remaining time in milliseconds
        /// </summary>
        public int? RemainingTime { get; set; }

        public string TextComponentInteraction { get; set; }

        public User GradedByNavigation { get; set; }

        public PackageSessions PackageSession { get; set; }

        public TreeNode TreeNode { get; set; }

        /// <summary>
        /// Single grading record for this node; PackageSessionNodesGrading points back through its
        /// own navigation and its PackageSessionNodeFinishedId.
        /// </summary>
        public virtual PackageSessionNodesGrading PackageSessionNodesGrading { get; set; }

        public virtual ICollection<PackageSessionNodesLog> PackageSessionNodesLog { get; set; }

        /// <summary>
        /// Returns 1 on every read; it is static, shared by all instances and not stored, unlike
        /// the per-object GradingInteractionVersion.
        /// </summary>
        public static int GradingInteractionModelVersion => 1;
    }
}
