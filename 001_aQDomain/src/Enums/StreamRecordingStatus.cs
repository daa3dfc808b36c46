namespace aQ.Domain.Enums;

/// <summary>
/// Recording states; the _Ext members take values 0 to 3 and the _aQ members 4 to 6.
/// </summary>
public enum StreamRecordingStatus
{
    Started_Ext,
    Stopped_Ext,
    Uploaded_Ext,
    Error_Ext,
    InProgress_aQ,
    Handled_aQ,
    Error_aQ,
}
