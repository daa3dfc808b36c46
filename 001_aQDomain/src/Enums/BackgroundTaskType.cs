namespace aQ.Domain.Enums;

public enum BackgroundTaskType
{
    //Do not change values as they are also used as input
    Export = 1,
    /// <summary>
    /// Explicit numbers start at 1, so 0 is no valid task type.
    /// </summary>
    GenerateAdvancedReport = 2,
    Certificate = 3,
    Import = 4
}
