/*
 * Holds one grading of a finished session node, tied to it by PackageSessionNodeFinishedId and the
 * back navigation: the score given, comment and feedback, a versioned grading interaction, a
 * Confirmed flag, and who created and last modified it and when.
 */
using aQ.Domain.Models.Entity;
using System;

namespace aQ.Domain.Models.Sessions
{
    public class PackageSessionNodesGrading : ChannelEntity
    {

        public int PackageSessionNodeFinishedId { get; set; }

        /// <summary>
        /// Plain user ids; no User navigations are declared for CreatedBy or ModifiedBy.
        /// </summary>
        public int CreatedBy  { get; set; }

        public DateTimeOffset CreatedOn { get; set; }

        public int ModifiedBy   { get; set; }

        public DateTimeOffset ModifiedOn { get; set; }


        public decimal Score { get; set; }

        public string Comment { get; set; }

        public string Feedback { get; set; }

        public int GradingInteractionVersion { get; set; }

        public string GradingInteraction { get; set; }

        public bool Confirmed { get; set; }

        public virtual PackageSessionNodesFinished PackageSessionNodesFinished { get; set; }
    }
}
