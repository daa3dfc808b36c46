/*
 * One stage of a grading task, positioned by StageIndex, with an optional deadline, live and blind
 * grading switches and an instruction text.
 */
using System;
using System.Collections.Generic;

namespace aQ.Domain.Models.Grading;

public class GradingTaskStage
{
    public int GradingTaskStageId { get; set; }

    public int GradingTaskId { get; set; }

    public int StageIndex { get; set; }

    /// <summary>
    /// Read by GradingSession.IsGradable: live stages accept sessions that have started, other
    /// stages only finished ones.
    /// </summary>
    public bool LiveGrading { get; set; }

    public DateTimeOffset? Deadline { get; set; }

    public bool BlindGrading { get; set; }

    public string Instruction { get; set; }

    public virtual GradingTask GradingTask { get; set; } = null!;

    public virtual ICollection<GradingSession> GradingSessions { get; set; }

    public virtual ICollection<GradingSessionNode> GradingSessionNodes { get; set; }
}
