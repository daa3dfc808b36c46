/*
 * Recording kinds; NONE is the zero default, then audio and audio-video.
 */
namespace MinoDex.Model.Item.Enums
{
    public enum RecordingType
    {
        NONE,
        AUDIO,
        AUDIO_VIDEO
    }
}
