// The logbook window's entries for the settings dialog (FormLogsCFG): its "send" and "download"
// buttons run the logbook's own sending and QRZ download.
namespace LOGBOOK
{
    public partial class FormLOGS
    {
        internal void sendLogBookFromCFG(bool qrzOn, bool lotwOn, bool hrdOn, bool clubOn)
        {
            startSending(true, false, qrzOn, lotwOn, hrdOn, clubOn);
        }

        internal void downloadFromQRZFromCFG()
        {
            downloadQSOFromQRZToolStripMenuItem_Click(null, null);
        }
    }
}
