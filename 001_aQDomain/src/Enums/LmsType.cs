/*
 * LMS kinds numbered from 1, so AFAS is 2 and LTI is 3.
 */
namespace aQ.Domain.Enums;

public enum LmsType
{
    Cornerstone = 1,
    AFAS,
    LTI
}
