/*
 * Runs a batch file in its own visible cmd.exe window and later stops it together with everything
 * it started. The Process field links the two methods: RunRelay starts at most one window while it
 * is running, and StopRelay kills its tree and clears the field.
 */
using System.Diagnostics;
using System.Windows.Forms;

public class StartRelayBatController
{
    Process relayProcess;


    public void RunRelay(string path, string fileName)
    {
        if (relayProcess != null && !relayProcess.HasExited)
            return; // already running

        ProcessStartInfo psi = new ProcessStartInfo();
        psi.FileName = "cmd.exe";
        // /k keeps cmd.exe open after the batch ends, so the process counts as running until its
        // window is closed or killed.
        psi.Arguments = "/k \"" + fileName + "\"";
        psi.WorkingDirectory = path;
        psi.UseShellExecute = true;
        psi.CreateNoWindow = false;

        relayProcess = Process.Start(psi);
    }

    public void StopRelay()
    {
        if (relayProcess == null)
            return;

        try
        {
            try
            {
                if (!relayProcess.HasExited)
                {
                    // kill the whole process tree (cmd.exe and its children)
                    Process.Start(new ProcessStartInfo
                    {
                        FileName = "taskkill",
                        Arguments = string.Format("/PID {0} /T /F", relayProcess.Id),
                        CreateNoWindow = true,
                        UseShellExecute = false
                    }).WaitForExit(3000);
                }
            }
            catch
            {
                try
                {
                    if (!relayProcess.HasExited)
                        relayProcess.Kill();
                }
                catch { }
            }
        }
        finally
        {
            // Cleared even when killing failed, so the next RunRelay starts a new window.
            relayProcess = null;
        }
    }
}
