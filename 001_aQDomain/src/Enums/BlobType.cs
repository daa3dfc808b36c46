/*
 * Kinds of stored blob, each with an explicit number.
 */
namespace aQ.Domain.Enums;

public enum BlobType
{
    Edumatic = 0,
    EdumaticPlus = 1,
    OfflinePackage = 2,
    /// <summary>
    /// Passing true makes any use of Logo a compile error.
    /// </summary>
    [Obsolete("No longer used since we have the new Theming", true)]
    Logo = 3,
    Theme = 4,
    Exports = 5,
    StreamRecording = 6,
    Imports = 7,
    CustomExports = 8
}
