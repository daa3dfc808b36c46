/*
 * Content review task states in a byte-backed enum, from Draft (0) to Closed (2).
 */
namespace aQ.Domain.Enums;

public enum ContentReviewTaskStatus : byte
{
    Draft,
    Live,
    Closed
}
