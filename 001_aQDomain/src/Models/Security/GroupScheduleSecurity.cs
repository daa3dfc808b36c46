namespace aQ.Domain.Models.Security;

/// <summary>
/// Entity reached only through navigation properties; its columns are mapped where it is loaded.
/// </summary>
public class GroupScheduleSecurity
{
}
