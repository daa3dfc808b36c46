namespace aQ.Domain.Enums;

/// <summary>
/// Display mode: Normal 0, Dark 1, HighContrast 2.
/// </summary>
public enum ViewMode
{
    Normal = 0,
    Dark = 1,
    HighContrast = 2
}
