namespace aQ.Domain.Enums;

/// <summary>
/// Sign-in code kind: 1 for a session, 2 for a schedule user.
/// </summary>
public enum SignInCodeType
{
    Session = 1,
    ScheduleUser = 2
}
