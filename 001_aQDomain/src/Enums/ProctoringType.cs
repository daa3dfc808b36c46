/*
 * Proctoring choice, stored as 0 for none or 1 for the named provider.
 */
namespace aQ.Domain.Enums;

public enum ProctoringType
{
    None = 0,
    Mereos = 1
}
