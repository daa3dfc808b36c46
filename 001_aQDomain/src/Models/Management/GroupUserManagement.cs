/*
 * Links one User to one Group as a member, flagged by SsoLink and SelfRegistered.
 */
namespace aQ.Domain.Models.Management;
public class GroupUserManagement
{
    public int UserId { get; set; }
    public int GroupId { get; set; }
    public bool SsoLink { get; set; }
    public bool SelfRegistered { get; set; }

    public Group Group { get; set; }
    public User User { get; set; }
}
