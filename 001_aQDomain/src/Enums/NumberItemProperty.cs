/*
 * Numeric item properties, from MinimumScore (0) to ModifiedBy (3).
 */
namespace aQ.Domain.Enums;

public enum NumberItemProperty
{
    MinimumScore,
    MaximumScore,
    CreatedBy,
    ModifiedBy
}
