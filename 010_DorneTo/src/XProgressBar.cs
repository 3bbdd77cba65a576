using System.Windows.Forms;

/// <summary>
/// The progress bar of the logbook window's upload panel.
/// </summary>
public class XProgressBar : ProgressBar
{
}
