/*
 * Runs a script file through cmd.exe in a hidden console and streams its output into the form's
 * multi-line text box. The Load event starts the process and the FormClosing event stops it.
 * Between those two events, two background tasks read stdout and stderr. They pass each line to
 * the UI thread through BeginInvoke. The box keeps only the newest 200 lines. On stdout, a
 * carriage return rewrites the last line, so progress counters update in place, and a line feed
 * starts a new line.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using SelvaRa;
using CyneRel;
using LANG;
using static Log;

namespace DorneTo.LOGBOOK.MAP
{
    public partial class FormStartRelay : BaseForm
    {
        /// <summary>
        /// The file name and its folder are kept apart so cmd.exe can run the bare name with
        /// WorkingDirectory set to the folder. Relative paths inside the script then resolve from
        /// the script's own folder.
        /// </summary>
        private string startRelayFile;
        private string startRelayPath;
        /// <summary>
        /// Null until StartRelay runs and again after StopRelay, so a later StartRelay can launch a
        /// fresh process.
        /// </summary>
        private Process relayProcess = null;
        private const int MaxLines = 200;

        public FormStartRelay(string startRelayFileName)
        {
            InitializeComponent();
            textBox1.Text = "Initialize ....";
            startRelayFile = System.IO.Path.GetFileName(startRelayFileName);
            startRelayPath = System.IO.Path.GetDirectoryName(startRelayFileName);
            FontSizes.setFormFontSize(this, components);
            Lang.setLanguage(this, components);
        }

        private void FormStartRelay_Load(object sender, EventArgs e)
        {
            MinimumSize = new Size(Width, Height);
            miniWidth = Width;
            miniHeight = Height;
            PROCKI.loadFormSizeAndLog(this, Event.Default, "");
            VisualStyles.setDefaultDarkScheme(this, VisualStyles.DARK_MODE, true);

            StartRelay();
            // The saved minimized state is applied after StartRelay, so the relay starts whether
            // or not the window opens minimized.
            if (Config.ReadBoolValue(Name, "minimized")) WindowState = FormWindowState.Minimized;
        }

        private void FormStartRelay_FormClosing(object sender, FormClosingEventArgs e)
        {
            Config.WriteValue(Name, "minimized", WindowState == FormWindowState.Minimized);
            PROCKI.saveFormSizeAndLog(this, Event.Close);

            if (relayProcess != null && !relayProcess.HasExited)
            {
                StopRelay();
            }
        }

        private void StartRelay()
        {
            // Calling this while the previous process is still running does nothing, so a second
            // relay is never launched alongside it.
            if (relayProcess != null && !relayProcess.HasExited) return;

            // UseShellExecute must be false for stream redirection to be allowed.
            var psi = new ProcessStartInfo
            {
                FileName = "cmd.exe",
                Arguments = $"/c \"{startRelayFile}\"",
                WorkingDirectory = startRelayPath,
                UseShellExecute = false,
                CreateNoWindow    = true,
                RedirectStandardOutput = true,
                RedirectStandardError  = true,
                RedirectStandardInput  = true,
                StandardOutputEncoding = Encoding.UTF8
            };

            relayProcess = new Process { StartInfo = psi };
            relayProcess.Start();

            // Each stream gets its own reader so neither redirected pipe fills up and stalls the
            // child.
            Task.Run(() => ReadConsoleOutput(relayProcess));
            // The lambda captures a local copy because StopRelay sets the field to null while this
            // task may still be reading stderr.
            var errProcess = relayProcess;
            Task.Run(async () =>
            {
                string errLine;
                while ((errLine = await errProcess.StandardError.ReadLineAsync()) != null)
                    AppendLine(errLine);
            });
        }

        /// <summary>
        /// taskkill /T /F ends cmd.exe together with every process it started, which Process.Kill
        /// on cmd.exe alone would not do. If taskkill cannot be launched, the catch falls back to
        /// Kill. The finally block always clears the field.
        /// </summary>
        public void StopRelay()
        {
            if (relayProcess == null) return;

            try
            {
                if (!relayProcess.HasExited)
                {
                    var stopPsi = new ProcessStartInfo
                    {
                        FileName = "taskkill",
                        Arguments = $"/PID {relayProcess.Id} /T /F",
                        CreateNoWindow = true,
                        UseShellExecute = false
                    };
                    // Process.Start may return null, and ?. skips the three-second wait in that
                    // case.
                    Process.Start(stopPsi)?.WaitForExit(3000);
                }
            }
            catch
            {
                // The process can exit between the check and Kill, so this inner exception is
                // swallowed.
                try { if (!relayProcess.HasExited) relayProcess.Kill(); } catch { }
            }
            finally
            {
                relayProcess = null;
            }
        }
        
        /// <summary>
        /// Reads one character at a time so a bare '\r' takes effect at once. For example, with the
        /// box holding "Initialize ....", the output "abc\r\n" first replaces that line with "abc",
        /// then appends an empty line. The next line of output then replaces that empty line. A
        /// read of 0 means the stream has ended.
        /// </summary>
        private async Task ReadConsoleOutput(Process p)
        {
            var reader = p.StandardOutput;
            var buffer = new StringBuilder();
            var oneChar = new char[1];

            while (true)
            {
                int read = await reader.ReadAsync(oneChar, 0, 1);
                if (read == 0)
                {
                    break;
                }

                char ch = oneChar[0];
                if (ch == '\r')
                {
                    UpdateLastLine(buffer.ToString());
                    buffer.Clear();
                }
                else if (ch == '\n')
                {
                    AppendLine(buffer.ToString());
                    buffer.Clear();
                }
                else
                {
                    buffer.Append(ch);
                }
            }
        }

        /// <summary>
        /// BeginInvoke posts the call without waiting, and queued lines keep their order. When more
        /// than 200 lines exist, only the last 200 are kept, and the caret moves to the end so the
        /// view follows new output.
        /// </summary>
        private void AppendLine(string text)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string>(AppendLine), text);
                return;
            }

            textBox1.AppendText(text + Environment.NewLine);

            var lines = textBox1.Lines;
            if (lines.Length > MaxLines)
            {
                textBox1.Lines = lines.Skip(lines.Length - MaxLines).ToArray();
            }

            textBox1.SelectionStart = textBox1.Text.Length;
            textBox1.ScrollToCaret();
        }

        /// <summary>
        /// Replaces the final line, or adds one if the box is empty. The same 200-line cap and
        /// scroll-to-end then apply.
        /// </summary>
        private void UpdateLastLine(string text)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string>(UpdateLastLine), text);
                return;
            }

            var lines = textBox1.Lines.ToList();

            if (lines.Count == 0)
                lines.Add(text);
            else
                lines[lines.Count - 1] = text;

            if (lines.Count > MaxLines)
                lines = lines.Skip(lines.Count - MaxLines).ToList();

            textBox1.Lines = lines.ToArray();
            textBox1.SelectionStart = textBox1.Text.Length;
            textBox1.ScrollToCaret();
        }
    }
}
