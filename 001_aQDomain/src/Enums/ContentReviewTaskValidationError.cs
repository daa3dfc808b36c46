/*
 * Reasons a content review task fails validation, numbered from 0 to 2.
 */
namespace aQ.Domain.Enums;

public enum ContentReviewTaskValidationError
{
    DeadlineInThePast,
    NoReviewers,
    NoItems
}
