/*
 * Publication kind, with Exercise as 0 and Test as 1.
 */
namespace aQ.Domain.Enums;

public enum PublicationType
{
    Exercise,
    Test
}
