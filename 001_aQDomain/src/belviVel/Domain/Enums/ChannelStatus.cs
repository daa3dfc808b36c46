/*
 * Channel states with explicit values; default(ChannelStatus) is Active, value 0.
 */
namespace belviVel.Domain.Enums
{
    public enum ChannelStatus
    {
        Active = 0,
        Trial = 1,
        Inactive = 2,
    }
}
