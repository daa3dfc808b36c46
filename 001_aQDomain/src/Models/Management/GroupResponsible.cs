/*
 * Links one User to one Group as a responsible, with an SsoLink flag.
 */
namespace aQ.Domain.Models.Management;

public class GroupResponsible
{
    public int GroupId { get; set; }

    public int UserId { get; set; }

    public bool SsoLink { get; set; }

    public Group Group { get; set; }

    public User User { get; set; }
}
