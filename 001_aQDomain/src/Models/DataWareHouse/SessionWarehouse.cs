/*
 * Flat row that joins one session with one item of its tree, that item's scores and pass results,
 * and the user, publication, schedule and channel of the session. Each row repeats the session,
 * user and publication data next to the item-specific values, so a session with many items
 * produces many rows that share those fields.
 */
using System;

#nullable disable

namespace aQ.Domain.Models.DataWareHouse
{
    public partial class SessionWarehouse
    {
        public int SessionId { get; set; }
        public string SessionAccessCode { get; set; }
        /// <summary>
        /// Both times are nullable, so a row can stand for a session that has no recorded start or
        /// stop.
        /// </summary>
        public DateTimeOffset? StartDateTime { get; set; }
        public DateTimeOffset? StopDateTime { get; set; }
        public int ItemId { get; set; }
        public string ItemAccessCode { get; set; }
        public string ItemName { get; set; }
        public int? ParentId { get; set; }
        public int LeftValue { get; set; }
        public int RightValue { get; set; }
        public int NodeType { get; set; }
        public int? ExerciseType { get; set; }
        public bool? IsPracticeItem { get; set; }
        public int ItemOrder { get; set; }
        public int? Language { get; set; }
        public double? PassingScore { get; set; }
        public int? NumberOfItems { get; set; }
        public int? NumberOfLoggedItems { get; set; }
        /// <summary>
        /// SessionNodeId and the score, duration and pass fields after it are nullable, so an item
        /// row can exist without any result data.
        /// </summary>
        public int? SessionNodeId { get; set; }
        public double? Score { get; set; }
        public double? ScoreMax { get; set; }
        /// <summary>
        /// A reduced score pair sits beside the plain Score/ScoreMax pair, and each pair has its
        /// own pass flag, Passed or ReducedPassed.
        /// </summary>
        public double? ReducedScore { get; set; }
        public double? ReducedScoreMax { get; set; }
        public double? CurrentScoreMax { get; set; }
        public double? CurrentReducedScoreMax { get; set; }
        public int? Duration { get; set; }
        public bool? Passed { get; set; }
        public bool? ReducedPassed { get; set; }
        public bool? RequiresManualScoring { get; set; }
        public bool? BrainTeaser { get; set; }
        public int UserId { get; set; }
        public string UserAccessCode { get; set; }
        public int PublicationId { get; set; }
        public string PublicationAccessCode { get; set; }
        public string PublicationName { get; set; }
        public int PublicationType { get; set; }
        /// <summary>
        /// ScheduleId is nullable while PublicationId is not: every row has a publication id, but
        /// it may have no schedule.
        /// </summary>
        public int? ScheduleId { get; set; }
        public string ScheduleAccessCode { get; set; }
        public string ScheduleName { get; set; }
        public int ChannelId { get; set; }
        public string Path { get; set; }
    }
}
