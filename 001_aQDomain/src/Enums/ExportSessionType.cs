/*
 * Export session targets, each with an explicit number from 1 to 8.
 */
namespace aQ.Domain.Enums;

public enum ExportSessionType
{
    Iab = 1,
    Welronia = 2,
    It1000 = 3,
    SdWorx = 4,
    WordFtp = 5,
    RecordingFtp = 6,
    Lti = 7,
    Certificate = 8
}
