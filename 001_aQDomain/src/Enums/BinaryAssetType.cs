namespace aQ.Domain.Enums;

public enum BinaryAssetType
{
    //Never change the numbering as it's also used as input for the API
    Image = 1,
    /// <summary>
    /// Numbering starts at 1, so 0 is no valid type; new types take the next free number.
    /// </summary>
    Video = 2,
    Sound = 3,
    Swf = 4,
    AsrApplication = 5,
    Text = 6,
    Presentation = 7,
    Spreadsheet = 8,
    Pdf = 9,
    Html = 10,
    Access = 11,
    Publisher = 12,
    Compressed = 13,
    Vector = 14,
    Subtitle = 15,
    Xliff = 16,
    AssessmentQPackage = 17
}
