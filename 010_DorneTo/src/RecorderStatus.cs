/// <summary>
/// States of the QSO audio recorder (AudioRecorder.Status), shown by the logbook's record button.
/// </summary>
public enum RecorderStatus
{
    Stopped,
    Buffering,
    Recording,
    RecordTimeout,
    Error
}
