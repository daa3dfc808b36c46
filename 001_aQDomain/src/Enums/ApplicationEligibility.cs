/*
 * Backoffice and Portal occupy one bit each, so All (3) sets both and None (0) sets neither.
 */
namespace aQ.Domain.Enums;

[Flags]
public enum ApplicationEligibility
{
    None = 0,
    Backoffice = 1, //0b01
    Portal = 1 << 1, //0b10
    All = Backoffice | Portal
}
