/*
 * Two ways to copy an LTI reference, stored as 0 or 1.
 */
namespace aQ.Domain.Enums.Lms;

public enum LTICopyMode
{
    CopyLink = 0,
    CopyResourceId = 1
}
