namespace DorneTo.LOGBOOK
{
    /// <summary>
    /// The tabs of the settings dialog (FormLogsCFG), in the order of its tab control.
    /// </summary>
    public enum CFG_TABS { LOG_BOOK, QRZ, LOTW, HRD_CLUB_LOG, EMAIL, TELNET, WSJTX, PROGRAMS, SCHEDULE, MISC, APPEARANCE, MAP, AUDIO, WINE }

    /// <summary>
    /// The images of the cluster LED panel (FormLOGS.setBGImg).
    /// </summary>
    public enum LedType { greenON, greenOFF, yellowON, yellowOFF, grayON, grayOFF, redON, redOFF }

    /// <summary>
    /// One call sign waiting for the QRZ lookup worker, with the QSO it came with (WSJT-X) if any.
    /// </summary>
    public class queue
    {
        public string callSign;
        public bool udp;
        public LogBook.logElement le;
        public bool clearIfNoData;

        public queue(string callSign, bool udp, LogBook.logElement le, bool clearIfNoData)
        {
            this.callSign = callSign;
            this.udp = udp;
            this.le = le;
            this.clearIfNoData = clearIfNoData;
        }
    }
}
