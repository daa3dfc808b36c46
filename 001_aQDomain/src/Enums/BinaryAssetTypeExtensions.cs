/*
 * Maps between binary asset types and file extensions in both directions. GetExtension covers five
 * types and throws for the rest, while GetBinaryAssetTypeFromExtension accepts several extensions
 * per type and returns null for unknown ones. For those five the methods round-trip, e.g.
 * Spreadsheet gives "xlsx", which maps back to Spreadsheet.
 */
namespace aQ.Domain.Enums;

/// <summary>
/// Extension methods for <see cref="BinaryAssetType"/>.
/// </summary>
public static class BinaryAssetTypeExtensions
{
    /// <summary>
    /// Returns the extension for a given asset type
    /// </summary>
    /// <param name="assetType"></param>
    /// <returns></returns>
    public static string GetExtension(this BinaryAssetType assetType)
    {
        // The extension comes back without a leading dot, so callers add the dot when building a
        // file name.
        switch (assetType)
        {
            case BinaryAssetType.Pdf:
                return "pdf";
            case BinaryAssetType.Spreadsheet:
                return "xlsx";
            case BinaryAssetType.Compressed:
                return "zip";
            case BinaryAssetType.AssessmentQPackage:
                return "aqp";
            case BinaryAssetType.Xliff:
                return "xliff";
            default:
                // Image, Video and every other type not listed above throw here rather than return
                // a guess.
                throw new NotImplementedException();
        }
    }

    /// <summary>
    /// https://developer.mozilla.org/en-US/docs/Web/HTML/Supported_media_formats
    /// and audio: https://developer.mozilla.org/en-US/docs/Web/HTML/Attributes/accept
    /// </summary>
    public static BinaryAssetType? GetBinaryAssetTypeFromExtension(string extension)
    {
        // Normalizes input so ".PNG", "png" and "..png" all reach the "png" case; a null extension
        // throws here.
        extension = extension.TrimStart('.').ToLower();

        // Several extensions map to one type, so this direction loses detail: "jpg" and "gif" both
        // give Image.
        switch (extension)
        {
            case "png":
            case "jpg":
            case "jpeg":
            case "pjp":
            case "pjpeg":
            case "jfif":
            case "gif":
                return BinaryAssetType.Image;

            case "svg":
            case "svgz":
                return BinaryAssetType.Vector;

            case "mp3":
            case "wma":
            case "m4a":
            case "ogg":
            case "oga":
            case "opus":
                return BinaryAssetType.Sound;

            case "swf":
                return BinaryAssetType.Swf;

            case "mp4":
            case "m4v":
            case "mpg":
            case "mpeg":
            case "wmv":
            case "avi":
            case "mov":
            case "3gpp":
            case "webm":
            case "ogm":
            case "ogv":
                return BinaryAssetType.Video;

            case "txt":
            case "doc":
            case "docx":
            case "odt":
                return BinaryAssetType.Text;

            case "ppt":
            case "pptx":
            case "odp":
            case "pps":
            case "ppsx":
                return BinaryAssetType.Presentation;

            case "xls":
            case "xlsx":
            case "ods":
                // Spreadsheet matches xls, xlsx and ods, but GetExtension always writes xlsx.
                return BinaryAssetType.Spreadsheet;

            case "pdf":
                return BinaryAssetType.Pdf;

            case "html":
            case "htm":
            case "xhtml":
                return BinaryAssetType.Html;

            case "accdb":
            case "accda":
            case "accde":
            case "mdb":
            case "mda":
            case "mdf":
            case "mde":
                return BinaryAssetType.Access;

            case "zip":
                return BinaryAssetType.Compressed;

            case "srt":
                return BinaryAssetType.Subtitle;

            case "xliff":
                return BinaryAssetType.Xliff;

            case "aqp":
                return BinaryAssetType.AssessmentQPackage;

            // Unknown extensions return null instead of throwing, so callers must check the result
            // before using it.
            default:
                return null;
        }
    }
}
