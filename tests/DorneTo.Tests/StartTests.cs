using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using DorneTo;
using DorneTo.LOGBOOK;
using DorneTo.TRX_CONFIG;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Program.startUp keeps the program to one instance, so a second call in the same process would
/// end it: every test of DorneTo starts the program's set-up through here.
/// </summary>
public static class DorneToStart
{
    static bool started;

    public static void Once()
    {
        if (started) return;
        started = true;
        Program.startUp(new string[0]);
    }

    /// <summary>
    /// As at a first start: no config on the disk.
    /// </summary>
    public static void FreshConfig()
    {
        Once();
        string configs = Path.Combine(PROCKI.exePath, "CONFIGS");
        if (Directory.Exists(configs)) Directory.Delete(configs, true);
        Config.Open();
    }

    /// <summary>
    /// A fresh config with an empty logbook of this name.
    /// </summary>
    public static void EmptyLogBook(string name)
    {
        FreshConfig();
        Config.WriteValue(LogBook.sect, "logBookName", name);
        string dir = Path.Combine(PROCKI.exePath, "LOGBOOKS", name);
        if (Directory.Exists(dir)) Directory.Delete(dir, true);
    }

    public static T Find<T>(Control form, string name) where T : Control
    {
        return (T)form.Controls.Find(name, true).Single();
    }

    public static T Get<T>(object o, string name)
    {
        return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(o);
    }

    public static object Call(object o, string method, params object[] args)
    {
        return o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(o, args);
    }

    /// <summary>
    /// Runs the message loop until done is true; false when ms pass first.
    /// </summary>
    public static bool WaitFor(Func<bool> done, int ms = 8000)
    {
        var sw = Stopwatch.StartNew();
        while (!done())
        {
            if (sw.ElapsedMilliseconds > ms) return false;
            Application.DoEvents();
            System.Threading.Thread.Sleep(20);
        }
        return true;
    }

    /// <summary>
    /// Runs action while a timer gives answer to any modal box it opens; returns the boxes' types
    /// and texts.
    /// </summary>
    public static string Answering(DialogResult answer, Action action)
    {
        string seen = "";
        var timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            var box = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal);
            if (box == null) return;
            Func<Control, string> texts = null;
            texts = c => c.Text + " " + string.Concat(c.Controls.Cast<Control>().Select(texts));
            seen += box.GetType().Name + " " + texts(box);
            box.DialogResult = answer;
        };
        timer.Start();
        action();
        timer.Dispose();
        return seen;
    }

    public static int FreePort()
    {
        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }
}

public class StartTests
{
    /// <summary>
    /// The first-run dialog takes call sign, grid, rig+log and the rig controller into the rig
    /// program's config, and the next start reads them back.
    /// </summary>
    [Fact]
    public void FirstRunSettingsAreWrittenAndReadBackAtTheNextStart()
    {
        DorneToStart.FreshConfig();
        Assert.EndsWith(Path.Combine("CONFIGS", "Config_RigAndLog.ini"), Config.currentFileName);

        using (var first = new FormFirstRun())
        {
            first.Show();
            Application.DoEvents();
            first.xTextBoxCallSign.Text = "sp9abc";
            DorneToStart.Find<XText>(first, "xTextGrid").Text = "KO02md";
            DorneToStart.Find<XRadioButton>(first, "xRadioButtonRigAndLog").Checked = true;
            DorneToStart.Find<XRadioButton>(first, "xRadioButtonHamlib").Checked = true;
            DorneToStart.Find<XButton>(first, "xButtonOK").PerformClick();
            Assert.Equal(DialogResult.OK, first.DialogResult);
        }

        Config.Open();
        var book = new LogBook();
        Assert.Equal("SP9ABC", book.callSign);
        Assert.Equal("KO02md", book.myGrid);
        Assert.False(Config.ReadBoolValue("cfg", "FormLOGisMainWindow", true));
        Assert.True(Config.ReadBoolValue("LOGS", "isConfigured", false));
        Assert.Equal(RIG_CONTROLLER.HAMLIB, new RIGsController().currentRigController);
    }

    /// <summary>
    /// A call sign the logbook refuses keeps the dialog open, and no call sign is stored.
    /// </summary>
    [Fact]
    public void FirstRunRefusesAnEmptyCallSign()
    {
        DorneToStart.FreshConfig();
        using (var first = new FormFirstRun())
        {
            first.Show();
            Application.DoEvents();
            first.xTextBoxCallSign.Text = "";
            DorneToStart.Find<XButton>(first, "xButtonOK").PerformClick();
            Assert.NotEqual(DialogResult.OK, first.DialogResult);
            Assert.True(first.xTextBoxCallSign.isError);
        }
        Config.Open();
        Assert.Equal("", new LogBook().callSign);
    }

    /// <summary>
    /// An exception thrown in a handler of the main window reaches the crash dialog through
    /// Program.Application_ThreadException, which Form1_RIG hooks; Ignore goes on.
    /// </summary>
    [Fact]
    public void AnExceptionInAHandlerReachesTheCrashDialog()
    {
        DorneToStart.FreshConfig();
        Config.WriteValue(Form1_RIG.sect, "aboutMain2", false);
        Config.WriteValue(Form1_RIG.sect, "disableSplashScreen", true);
        Config.WriteValue(Form1_RIG.sect, "logWithMyWindow", false);
        string shown = null;
        using (var form = new Form1_RIG())
        using (var watch = new Timer { Interval = 100 })
        {
            // The window's first paint fails; its message goes through the message loop as a
            // click's does.
            bool thrown = false;
            form.Paint += (s, e) =>
            {
                if (thrown) return;
                thrown = true;
                throw new InvalidOperationException("fault in a handler");
            };
            int ticks = 0;
            watch.Tick += (s, e) =>
            {
                var crash = Application.OpenForms.OfType<CriticalException>().FirstOrDefault(f => f.Visible);
                if (crash != null)
                {
                    shown = DorneToStart.Find<TextBox>(crash, "textBoxErr").Text;
                    DorneToStart.Find<XButton>(crash, "xButtonIgnore").PerformClick();
                    return;
                }
                // Closed from the window's own loop, once the dialog's loop has ended.
                if (shown != null || ++ticks > 100) { watch.Stop(); form.Close(); }
            };
            watch.Start();
            Application.Run(form);
        }
        Assert.Contains("fault in a handler", shown);
        Assert.Contains("IGNORED BY USER", File.ReadAllText(Log.getLogFileName()));
    }
}
