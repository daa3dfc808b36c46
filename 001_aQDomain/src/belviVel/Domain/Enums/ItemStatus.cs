/*
 * Item review states in rising order from Draft 0 to Approved 3.
 */
namespace belviVel.Domain.Enums
{
    public enum ItemStatus
    {
        Draft = 0,
        InReview = 1,
        Reviewed = 2,
        Approved = 3,
    }
}
