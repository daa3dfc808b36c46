/*
 * Offline package states, from New (0) to Error (3).
 */
namespace aQ.Domain.Enums;

public enum OfflinePackageStatus
{
    New,
    Creating,
    Ready,
    Error
}
