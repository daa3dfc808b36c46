using aQ.Domain.Models.Tree;
using aQ.Domain.Models.Planning;
using System;

namespace aQ.Domain.Models.Lms;

/// <summary>
/// Public access point for an LMS, linked to a tree and a schedule.
/// </summary>
public class LmsResource
{
    // Public access code for this resource
    public Guid AccessCode { get; set; }
    // Links this resource to a learning path for the LMS.
    // This setting can only be set if the path has no session nor session blueprint.
    public int TreeId { get; set; }
    // Links this resource to a schedule for the LMS.
    // This setting can only be set if the schedule has no session nor session blueprint.
    public int ScheduleId { get; set; }

    // Navigation properties
    public virtual Tree.Tree Tree { get; set; }
    public virtual Schedule Schedule { get; set; }
}
