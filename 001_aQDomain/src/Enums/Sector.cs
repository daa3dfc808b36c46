namespace aQ.Domain.Enums;

/// <summary>
/// Organisation sector, numbered 1 to 8, with Other as 8.
/// </summary>
public enum Sector
{
    Government = 1,
    Corporate = 2,
    Education = 3,
    Healthcare = 4,
    ExaminationCenter = 5,
    LanguageAndInterpreterTraining = 6,
    Publisher = 7,
    Other = 8
}
