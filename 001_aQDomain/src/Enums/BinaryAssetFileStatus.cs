/*
 * Transcoding states of a binary asset file, starting at Original (0).
 */
namespace aQ.Domain.Enums;

public enum BinaryAssetFileStatus
{
    Original,
    Transcoding,
    Transcoded,
    TranscodingFailed
}
