/*
 * Byte-backed item selection mode, where Fixed is 1 and OnTheFly follows as 2.
 */
namespace aQ.Domain.Enums;

public enum ItemSelectionMode : byte
{
    Fixed = 1,
    OnTheFly
}
