using System;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CydeVo;
using FenviMex;
using QuanoTro;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the stand-in servers of the tests and reaches the private controls of the dialogs.
/// </summary>
static class Stand
{
    /// <summary>
    /// Three folders above the test output folder; the print server script is looked up under
    /// "stubs" there.
    /// </summary>
    public static string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", ".."));

    public static string TempDir(string name)
    {
        // Removing what an earlier run left keeps its files from satisfying the checks, e.g. a
        // second mail under "new" would make Single() fail.
        string dir = Path.Combine(Path.GetTempPath(), "LibraryTests_" + name);
        if (Directory.Exists(dir)) Directory.Delete(dir, true);
        Directory.CreateDirectory(dir);
        return dir;
    }

    public static void UseConfig()
    {
        // Deleting the INI before Config.Open makes each test start without values that an earlier
        // test saved.
        Config.FileName = "CONFIGS\\Test_library.ini";
        Config.useProfiles = false;
        File.Delete(Path.Combine(PROCKI.exePath, "CONFIGS", "Test_library.ini"));
        Config.Open();
        // English texts, since the tests compare the dialogs' messages word for word.
        LANG.Lang.langConvertType = LANG.internalLangConvertType.EN;
    }

    public static bool WaitFor(Func<bool> ready, int seconds = 15)
    {
        // Polls every 100 ms, so seconds * 10 tries make the timeout; DoEvents keeps the forms
        // under test handling messages while waiting.
        for (int i = 0; i < seconds * 10; i++)
        {
            if (ready()) return true;
            Thread.Sleep(100);
            Application.DoEvents();
        }
        return false;
    }

    public static bool Listening(int port)
    {
        // True only once something accepts TCP connections on the port; any failure counts as not
        // listening yet.
        try { using (new TcpClient("127.0.0.1", port)) return true; }
        catch { return false; }
    }

    /// <summary>
    /// Starts a server and waits until it is ready; disposing it ends the process.
    /// </summary>
    public static IDisposable Start(string file, string args, Func<bool> ready)
    {
        // Both streams are read asynchronously so the server cannot stall on a full output pipe.
        Process p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
        p.BeginOutputReadLine();
        p.BeginErrorReadLine();
        Assert.True(WaitFor(ready), file + " " + args + " did not start");
        return new Stop(p);
    }

    sealed class Stop : IDisposable
    {
        readonly Process p;
        public Stop(Process p) { this.p = p; }
        public void Dispose()
        {
            // Kill throws on a process that has already exited, hence the check; the wait of up to
            // 5 s lets the process end before another is started on the same port.
            if (!p.HasExited) { p.Kill(); p.WaitForExit(5000); }
            p.Dispose();
        }
    }

    public static T Get<T>(object o, string field)
    {
        // GetField returns null for an unknown name, so a misspelt field ends in a
        // NullReferenceException here.
        return (T)o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(o);
    }

    public static void Click(object form, string button)
    {
        Get<Button>(form, button).PerformClick();
        Application.DoEvents();
    }

    /// <summary>
    /// Runs action while a timer answers OK to any box it opens; returns the boxes' types.
    /// </summary>
    public static string Answering(Form owner, Action action)
    {
        string seen = "";
        // A WinForms timer ticks on the UI thread, which still runs while the action pumps
        // messages, e.g. inside a modal box's loop. Setting DialogResult closes that box, and each
        // type name gets a trailing space, so one box gives "MyBox ".
        var timer = new System.Windows.Forms.Timer { Interval = 300 };
        timer.Tick += (s, e) =>
        {
            var box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != owner && f.Modal);
            if (box == null) return;
            seen += box.GetType().Name + " ";
            box.DialogResult = DialogResult.OK;
        };
        timer.Start();
        action();
        // Boxes opened after the action returns are not answered.
        timer.Dispose();
        return seen;
    }

    public static T Show<T>(T form) where T : Form
    {
        // Show rather than ShowDialog keeps control in the test; DoEvents lets Load and pending
        // messages run.
        form.Show();
        Application.DoEvents();
        return form;
    }
}

public class SmtpConfigTests
{
    public SmtpConfigTests()
    {
        // xUnit makes a new instance per test, so every test starts from a fresh INI and SMTP
        // state.
        Stand.UseConfig();
        SMTP.INIT();
    }

    [Fact]
    public void TemplateTestMailAndSavedSettings()
    {
        string mail = Path.Combine(Stand.TempDir("mail"), "box");
        using (Stand.Start("/usr/bin/python3", "-m aiosmtpd -n -l 127.0.0.1:2525 -c aiosmtpd.handlers.Mailbox " + mail, () => Stand.Listening(2525)))
        {
            var f = Stand.Show(new SMTP_config());
            // Entry 0 fills host, port and SSL from its template, as the assert checks.
            Stand.Get<ComboBox>(f, "comboSmtp").SelectedIndex = 0;
            Assert.Equal(("smtp.gmail.com", "587", true), (f.textBoxHost.Text, f.textBoxPort.Text, Stand.Get<CheckBox>(f, "checkBoxSSL").Checked));

            f.textBoxHost.Text = "127.0.0.1";
            f.textBoxPort.Text = "2525";
            Stand.Get<CheckBox>(f, "checkBoxSSL").Checked = false;
            f.textBoxUserName.Text = "ham";
            f.textBoxPass.Text = f.textBoxConfirmPass.Text = "s3cret";
            f.textBoxEmailFrom.Text = "ham@example.org";
            f.textBoxEmailTo.Text = "op@example.org";
            f.textBoxSubject.Text = "Sink test";
            f.textBoxBody.Text = "73 from the test";
            // Sending must open exactly one box, and lastError stays empty only when the mail went
            // out.
            Assert.Equal("MyBox ", Stand.Answering(f, () => Stand.Click(f, "buttonTest")));
            Assert.Equal("", SMTP.lastError);
            // The mailbox handler writes each received mail as one file under "new".
            string received = File.ReadAllText(Directory.GetFiles(Path.Combine(mail, "new")).Single());
            Assert.Contains("op@example.org", received);
            Assert.Contains("ham@example.org", received);

            Stand.Click(f, "myButtonOK");
            Assert.True(f.IsDisposed);
        }
        // Host is cleared in memory so the second dialog's values can only come from what OK wrote
        // to the INI.
        Config.Open();
        SMTP.Host = "";
        var g = Stand.Show(new SMTP_config());
        Assert.Equal(("127.0.0.1", "2525", false, "ham", "s3cret", "ham@example.org", "op@example.org", "Sink test"),
            (g.textBoxHost.Text, g.textBoxPort.Text, Stand.Get<CheckBox>(g, "checkBoxSSL").Checked, g.textBoxUserName.Text,
             g.textBoxPass.Text, g.textBoxEmailFrom.Text, g.textBoxEmailTo.Text, g.textBoxSubject.Text));
        g.Close();
    }

    [Fact]
    public void MissingFieldsAreRefusedWithTheFormsMessages()
    {
        var f = Stand.Show(new SMTP_config());
        f.textBoxHost.Text = f.textBoxPort.Text = f.textBoxUserName.Text = f.textBoxEmailFrom.Text = "";
        f.textBoxPass.Text = "s3cret";
        // "s3cert" differs from "s3cret" on purpose, to raise the confirm error.
        f.textBoxConfirmPass.Text = "s3cert";
        Stand.Click(f, "myButtonOK");
        Assert.False(f.IsDisposed);
        var errors = Stand.Get<ErrorProvider>(f, "errorProvider1");
        Assert.Equal("You must enter a server name !!!", errors.GetError(f.textBoxHost));
        Assert.Equal("The specified port is invalid", errors.GetError(f.textBoxPort));
        Assert.Equal("You must enter a User name and password !!!", errors.GetError(f.textBoxUserName));
        Assert.Equal("Enter your email address!!!", errors.GetError(f.textBoxEmailFrom));
        Assert.Equal("Passwords do not match !!!", errors.GetError(f.textBoxConfirmPass));
        // Refused input must leave Host unsaved, which reads back as "".
        Assert.Equal("", Config.ReadValue(Config.machine("SMTP"), "Host"));
        f.Close();
    }
}

public class FtpTests
{
    [Fact]
    public void RoundTripAndWrongPassword()
    {
        Stand.UseConfig();
        string root = Stand.TempDir("ftp");
        string local = Path.Combine(Stand.TempDir("ftp_local"), "log.adi");
        // i * 7 cut to a byte runs through all 256 values, e.g. i = 37 gives 259, which becomes 3,
        // so a transfer that alters any byte fails the compare.
        byte[] data = Enumerable.Range(0, 5000).Select(i => (byte)(i * 7)).ToArray();
        File.WriteAllBytes(local, data);
        using (Stand.Start("/usr/bin/python3", "-m pyftpdlib -i 127.0.0.1 -p 2121 -u ham -P s3cret -w -d " + root, () => Stand.Listening(2121)))
        {
            // Login with the wrong password; the server answers 530 and the upload fails.
            FTP_controller.setParameters("127.0.0.1", "2121", "ham", "wrong", false, true, true, true);
            FTP_controller.INIT();
            FTP ftp = FTP_controller.ftp;
            Assert.False(ftp.uploadFileFromDisc("log.adi", local));
            Assert.Contains("530", ftp.lastError);

            // The same FTP object is reused; only the parameters change.
            FTP_controller.setParameters("127.0.0.1", "2121", "ham", "s3cret", false, true, true, true);
            Assert.True(ftp.DirectoryExists("/"));
            Assert.True(ftp.uploadFileFromDisc("log.adi", local));
            Assert.True(ftp.FileExists("log.adi"));
            Assert.Contains("log.adi", ftp.directoryListSimple("/"));
            string back = local + ".back";
            Assert.True(ftp.downloadFileToDisc("log.adi", back));
            Assert.Equal(data, File.ReadAllBytes(back));
            Assert.True(ftp.rename("log.adi", "old.adi"));
            Assert.False(ftp.FileExists("log.adi"));
            Assert.True(ftp.deleteFile("old.adi"));
            // After the rename and the delete, the server root must be empty again.
            Assert.Empty(Directory.GetFiles(root));
            FTP_controller.CloseFTP();
        }
    }
}

public class SerialTests
{
    [Fact]
    public void DialogSendsTextAndHexToThePtyPairAndItsSettingsSurviveAReload()
    {
        Stand.UseConfig();
        string dir = Stand.TempDir("pty");
        string a = Path.Combine(dir, "ttyA"), b = Path.Combine(dir, "ttyB");
        // Two linked pseudo-terminals: bytes written to a are read from b. Ready once both links
        // exist.
        using (Stand.Start("socat", "pty,raw,echo=0,link=" + a + " pty,raw,echo=0,link=" + b, () => File.Exists(a) && File.Exists(b)))
        using (var other = new SerialPort(b) { ReadTimeout = 3000 })
        {
            other.Open();
            // The port is saved before the dialog opens, so the dialog lists and selects a.
            SerialPortCFG.ReadCFG("TEST_SERIAL");
            SerialPortCFG.Port = a;
            SerialPortCFG.WriteCFG("TEST_SERIAL");

            var f = Stand.Show(new SerialPortConfig("TEST_SERIAL"));
            Assert.Contains(Stand.Get<ComboBox>(f, "comboBoxCom").Items.Cast<SerialPortConfig.ComName>(), c => c.COM == a);
            Stand.Get<ComboBox>(f, "comboBoxBaud").Text = "19200";
            Stand.Get<ComboBox>(f, "comboBoxLineEnd").SelectedIndex = 1;
            Stand.Click(f, "buttonTest");
            // The dialog's status text is the failure message, showing why opening failed.
            Assert.True(Stand.Get<SerialPort>(f, "serialPort1").IsOpen, Stand.Get<TextBox>(f, "textBox1").Text);

            Stand.Get<TextBox>(f, "textBox2").Text = "QRZ?";
            Stand.Click(f, "buttonSend");
            Stand.Get<CheckBox>(f, "checkBoxHEX").Checked = true;
            Stand.Get<TextBox>(f, "textBox2").Text = "48 49";
            Stand.Click(f, "buttonSend");
            // 7 bytes: "QRZ?", the CR line end, then hex "48 49" as two raw bytes with no line
            // end.
            Assert.True(Stand.WaitFor(() => other.BytesToRead >= 7, 5));
            byte[] got = new byte[7];
            other.Read(got, 0, got.Length);
            Assert.Equal(new byte[] { (byte)'Q', (byte)'R', (byte)'Z', (byte)'?', 13, 0x48, 0x49 }, got);

            // Start must save and close without opening a box.
            Assert.Equal("", Stand.Answering(f, () => Stand.Click(f, "myButtonStart")));
            Assert.True(f.IsDisposed);
        }
        // Defaults first, then a fresh read, so the asserted values can only come from the file.
        SerialPortCFG.SetDefault();
        Config.Open();
        SerialPortCFG.ReadCFG("TEST_SERIAL");
        Assert.Equal((a, 19200, Parity.None, 8, StopBits.One, "\r"),
            (SerialPortCFG.Port, SerialPortCFG.baud, SerialPortCFG.parity, SerialPortCFG.dataBits, SerialPortCFG.stopBits, SerialPortCFG.Terminal_koniecLinii));
    }
}

/// <summary>
/// The stand-in PDF printer (stubs/print-server.sh) for the class's tests.
/// </summary>
public sealed class PrintServer : IDisposable
{
    public readonly string Dir = Stand.TempDir("cups");
    readonly IDisposable server;

    public PrintServer()
    {
        // The print system of this process and its children is pointed at port 8631.
        Environment.SetEnvironmentVariable("CUPS_SERVER", "127.0.0.1:8631");
        server = Stand.Start(Path.Combine(Stand.Root, "stubs", "print-server.sh"), Dir + " 8631", () => Stand.Listening(8631));
    }

    public void Dispose()
    {
        server.Dispose();
    }
}

public class PrinterTests : IClassFixture<PrintServer>
{
    readonly PrintServer server;

    public PrinterTests(PrintServer server)
    {
        this.server = server;
        Stand.UseConfig();
    }

    [Fact]
    public void ConfigurePrinterAppliesTheSettingsThatPrinterConfigSaved()
    {
        var f = Stand.Show(new PRINTER_CONFIG(true, true, true, true, "Test", true, PRINTER_CONFIG.paperOritent.portret));
        Stand.Get<CheckBox>(f, "checkBoxDefaultPrinter").Checked = false;
        Stand.Get<ComboBox>(f, "comboBoxPrinter").SelectedItem = "PDF";
        var papers = Stand.Get<ComboBox>(f, "comboBoxPaper");
        // With no paper saved yet, the printer's default paper is chosen.
        Assert.Equal("A4", papers.Text);
        // The last listed paper is taken and its name read back, since the list comes from the
        // printer.
        papers.SelectedIndex = papers.Items.Count - 1;
        string paper = papers.Text;
        Stand.Get<RadioButton>(f, "radioLandscape").Checked = true;
        Stand.Get<NumericUpDown>(f, "numericMargins").Value = 33;
        Stand.Get<NumericUpDown>(f, "numericCopies").Value = 2;
        Stand.Get<CheckBox>(f, "checkBoxColors").Checked = true;
        Stand.Get<CheckBox>(f, "checkBoxVerticalLines").Checked = false;
        Stand.Click(f, "buttonOK");
        Assert.Equal(DialogResult.OK, f.DialogResult);

        var doc = new PrintDocument();
        printer.configurePrinter(doc);
        Assert.Equal(("PDF", paper, true, 33, 2), (doc.PrinterSettings.PrinterName, doc.DefaultPageSettings.PaperSize.PaperName,
            doc.DefaultPageSettings.Landscape, doc.DefaultPageSettings.Margins.Top, (int)doc.PrinterSettings.Copies));
        Assert.True(printer.useColors);
        Assert.False(printer.useVerticalLines);
    }

    [Fact]
    public void PrintsAGridWithTheProgressWindowToThePdfPrinter()
    {
        var form = Stand.Show(new Form());
        var grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false };
        form.Controls.Add(grid);
        grid.Columns.Add("call", "Call");
        grid.Columns.Add("band", "Band");
        // 100 rows are enough to need at least two pages.
        for (int i = 0; i < 100; i++) grid.Rows.Add("SP" + i, "40m");
        Assert.Equal("", Stand.Answering(form, () => printer.print(false, false, "QSO list", ref grid, grid.Font, true)));
        string pdf = Path.Combine(server.Dir, "out", "print.pdf");
        // Up to 30 s for "%%EOF", the PDF end marker, so a half-written file is not read.
        Assert.True(Stand.WaitFor(() => File.Exists(pdf) && File.ReadAllText(pdf).Contains("%%EOF"), 30));
        Assert.True(printer.printEndedWithPage >= 2);
        // \b keeps "/Pages" from being counted as a page.
        Assert.Equal(printer.printEndedWithPage, System.Text.RegularExpressions.Regex.Matches(File.ReadAllText(pdf), @"/Type\s*/Page\b").Count);
        // Every row's call sign is printed, once, on the paper.
        var text = Process.Start(new ProcessStartInfo("gs", "-q -dNOPAUSE -dBATCH -sDEVICE=txtwrite -sOutputFile=- " + pdf) { UseShellExecute = false, RedirectStandardOutput = true });
        string[] words = text.StandardOutput.ReadToEnd().Split(new[] { ' ', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
        Assert.Empty(Enumerable.Range(0, 100).Where(i => words.Count(w => w == "SP" + i) != 1));
        form.Close();
    }
}
