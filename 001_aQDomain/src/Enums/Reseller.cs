namespace aQ.Domain.Enums;

/// <summary>
/// Reseller marker; None is 0, so an unset value means no reseller.
/// </summary>
public enum Reseller
{
    None,
    Signpost,
}
