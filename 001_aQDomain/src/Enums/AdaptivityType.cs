/*
 * Adaptivity modes; None is zero and so the default.
 */
namespace aQ.Domain.Enums;

public enum AdaptivityType
{
    None,
    OnPartScore,
    OnTotalScore,
    OnItemAnswer,
}
