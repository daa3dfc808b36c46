/*
 * One confirmation record for a grading session node: when it was confirmed, by which grader, and
 * the score and grading interactions string at that moment.
 */
using aQ.Domain.Models.Management;
using System;
using System.Text.Json;

namespace aQ.Domain.Models.Grading;

public class GradingSessionNodeConfirmationLog
{
    public int GradingSessionNodeConfirmationLogId { get; set; }

    public int GradingSessionNodeId { get; set; }

    public DateTimeOffset ConfirmedOn { get; set; }

    public int GraderId { get; set; }

    public decimal Score { get; set; }

    public string GradingInteractions { get; set; }

    public virtual GradingSessionNode GradingSessionNode { get; set; } = null!;

    public virtual User Grader { get; set; } = null!;
}
