namespace aQ.Domain.Enums;

/// <summary>
/// Import formats; QTI is 0 here but 3 in AnalyticsItemSourceEnum, so casting by number between the
/// two mixes formats up.
/// </summary>
public enum TreeNodeImportType
{
    QTI = 0,
    Excel = 1,
    XLIFF = 2,
    AQP = 3,
    PDF = 4
}
