namespace aQ.Domain.Enums;

/// <summary>
/// Screenshot state: Request is 0, Taken is 1, Error is 2.
/// </summary>
public enum ScreenshotStatus
{
    Request,
    Taken,
    Error
}
