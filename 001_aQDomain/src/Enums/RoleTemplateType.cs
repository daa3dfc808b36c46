namespace aQ.Domain.Enums;

/// <summary>
/// Eight role templates, with implicit values from Author as 0 to Administrator as 7.
/// </summary>
public enum RoleTemplateType
{
    Author,
    Reviewer,
    Scheduler,
    Analyst,
    Grader,
    GroupResponsible,
    Supervisor,
    Administrator
}
