using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LANG;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// These tests change static state on Config, Log, Lang and MessageBox, which is why parallel test
/// runs are turned off for the assembly.
/// </summary>
public class ConfigTests
{
    /// <summary>
    /// Both fields are set before Open so that Open picks up the new file and profile mode.
    /// </summary>
    static void Reopen(string file, bool profiles = false)
    {
        Config.FileName = file;
        Config.useProfiles = profiles;
        Config.Open();
    }

    [Fact]
    public void ValuesSurviveARestart()
    {
        Reopen("CONFIGS\\Test_restart.ini");
        Config.WriteValue("S", "double", 12.5);
        Config.WriteValue("S", "bool", true);
        Config.WriteValue("S", "int", 7);
        // Opening another file must hide the values, which shows they come from the open file and
        // are not cached.
        Reopen("CONFIGS\\Other.ini");
        Assert.Equal("", Config.ReadValue("S", "double"));
        Reopen("CONFIGS\\Test_restart.ini");
        Assert.Equal(12.5, Config.ReadDoubleValue("S", "double", 0));
        Assert.True(Config.ReadBoolValue("S", "bool", defaultValue: false));
        Assert.Equal(7, Config.ReadIntValue("S", "int", 0));
        Assert.Equal(3, Config.ReadIntValue("S", "missing", 3));
    }

    [Fact]
    public void MachineSectionsAndProfilesKeepValuesApart()
    {
        string profilesDir = Path.Combine(PROCKI.exePath, "CONFIGS", "PROFILES");
        // A profile file left by an earlier run would hold "home" and break the empty read further
        // down.
        if (Directory.Exists(profilesDir)) Directory.Delete(profilesDir, true);
        Reopen("CONFIGS\\Test_machine.ini");
        Config.WriteValue(Config.machine("X"), "k", "this pc");
        Config.WriteValue("X", "k", "all");
        Assert.Contains(Environment.MachineName, Config.machine("X"));
        Assert.Equal("this pc", Config.ReadValue(Config.machine("X"), "k"));

        // The profiles file must exist before the reopen with profiles on, so that "Home" becomes
        // the current profile.
        Config.profilesFileName = "CONFIGS\\Test_profiles.ini";
        var profiles = new INI_FILES("", false, true);
        profiles.WriteValue("PROFILES", "current", "Home");
        profiles.WriteIni(Path.Combine(PROCKI.exePath, "CONFIGS", "Test_profiles.ini"));
        Reopen("CONFIGS\\Test_machine.ini", true);
        Assert.Equal(Path.Combine(PROCKI.exePath, "CONFIGS", "PROFILES", "Home", "Test_machine.ini"), Config.currentFileName);
        // A new profile starts empty and does not inherit values from the base file.
        Assert.Equal("", Config.ReadValue("X", "k"));
        Config.WriteValue("X", "k", "home");
        Assert.True(File.Exists(Config.currentFileName));
        Reopen("CONFIGS\\Test_machine.ini");
        // The profile write leaves the base file's value untouched.
        Assert.Equal("all", Config.ReadValue("X", "k"));
    }

    [Fact]
    public void MultiLineValuesKeepOneLineInTheFile()
    {
        Reopen("CONFIGS\\Test_multi.ini");
        // CRLF, a backslash followed by "n" and a tab must all round-trip, so escaping has to tell
        // a literal backslash from a line break.
        string text = "line 1\r\nC:\\new\tx";
        Config.WriteMultiLineValue("M", "k", text);
        // The count of 3 only holds if the whole value stays on one line.
        Assert.Equal(3, File.ReadAllLines(Config.currentFileName).Length);
        Reopen("CONFIGS\\Test_multi.ini");
        Assert.Equal(text, Config.ReadMultiLineValue("M", "k", ""));
        Assert.Equal("def", Config.ReadMultiLineValue("M", "none", "def"));
    }

    [Fact]
    public void EncryptedValuesAreNotStoredPlain()
    {
        Reopen("CONFIGS\\Test_secret.ini");
        Config.WriteEncryptedValue("P", "pass", "s3cret");
        Assert.DoesNotContain("s3cret", File.ReadAllText(Config.currentFileName));
        Reopen("CONFIGS\\Test_secret.ini");
        Assert.Equal("s3cret", Config.ReadEncryptedValue("P", "pass"));
    }
}

public class LogTests
{
    [Fact]
    public void WritesTodaysFileAndDeletesOldOnes()
    {
        Log.logSubFolder = "LOGS\\LOG_TEST";
        Log.Add("hello log");
        string today = Log.getLogFileName();
        Assert.Contains("hello log", File.ReadAllText(today));
        Assert.Equal(Path.Combine(PROCKI.exePath, "LOGS", "LOG_TEST"), Path.GetDirectoryName(today));

        string old = Path.Combine(Path.GetDirectoryName(today), "2001-01-01.log");
        File.WriteAllText(old, "old");
        // The file is both named and dated more than 14 days back.
        File.SetLastWriteTime(old, DateTime.Now.AddDays(-20));
        Log.deleteOldLogs(14);
        Assert.False(File.Exists(old));
        Assert.True(File.Exists(today));
    }
}

public class LangTests
{
    [Fact]
    public void TranslatesFromTheLanguageFile()
    {
        Config.FileName = "CONFIGS\\Test_lang.ini";
        Config.useProfiles = false;
        Config.Open();
        Lang.subFolder = "LANGUAGES\\TEST\\";
        string dir = Path.Combine(PROCKI.exePath, "LANGUAGES", "TEST");
        Directory.CreateDirectory(dir);
        // The "\n" escape in the file must come back as CRLF.
        File.WriteAllText(Path.Combine(dir, "de-DE.ini"), "[GLOBAL]\r\nYes=Ja\r\n[SMTP]\r\nenterPort=Port eingeben\\nbitte\r\n[Bands]\r\ncombo=Rot;Blau;\r\n");
        Config.WriteValue(Config.machine("LANGUAGE"), "currentLanguage", "de-DE");
        Config.WriteValue(Config.machine("LANGUAGE"), "publicLanguage", false);

        Lang.isBuildInLanguage = false;
        Lang.LOAD(internalLangConvertType.LangTranslateFromEN);

        Assert.Equal("Ja", Lang.YES);
        Assert.Equal("Port eingeben\r\nbitte", Lang.translate("SMTP", "enterPort", "Enter port", "Podaj port"));
        // A key missing from the file falls back to the English text.
        Assert.Equal("Enter user", Lang.translate("SMTP", "enterUser", "Enter user", "Podaj użytkownika"));

        // PL mode returns the Polish text even with a language file loaded.
        Lang.langConvertType = internalLangConvertType.PL;
        Assert.Equal("Podaj port", Lang.translate("SMTP", "enterPort", "Enter port", "Podaj port"));

        // A combo list stored with its trailing ';' gives its items and no empty one; in built-in
        // mode the list stays as it is, whatever item is chosen.
        var form = new Form { Name = "Bands" };
        var combo = new ComboBox { Name = "combo" };
        combo.Items.AddRange(new object[] { "A", "B" });
        form.Controls.Add(combo);
        Lang.setLanguage(form, null);
        Assert.Equal(new[] { "Rot", "Blau" }, combo.Items.Cast<string>());
        combo.Text = "Blau";
        Lang.isBuildInLanguage = true;
        Lang.setLanguage(form, null);
        Lang.isBuildInLanguage = false;
        Assert.Equal(new[] { "Rot", "Blau" }, combo.Items.Cast<string>());
    }
}

public class MessageBoxTests
{
    /// <summary>
    /// Shows a box with a timer on the same thread that records the open form and answers No.
    /// </summary>
    static (string formType, DialogResult result) ShowAndAnswer()
    {
        string seen = null;
        // A WinForms timer ticks on this thread, inside the modal loop of the box.
        var timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            var f = Application.OpenForms.Cast<Form>().LastOrDefault();
            // The box may not be open yet on the first tick, so the timer keeps running until it
            // is.
            if (f == null) return;
            // Stopping first keeps a later tick from touching the closing form.
            timer.Stop();
            seen = f.GetType().Name;
            f.DialogResult = DialogResult.No;
        };
        timer.Start();
        var r = MessageBox.Show("Question?", "Title", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        timer.Dispose();
        return (seen, r);
    }

    [Fact]
    public void EveryButtonOfACustomBoxIsWholeAndUncovered()
    {
        MessageBox.CustomBoxesEnable = true;
        var seen = new List<(Rectangle button, bool inside, bool covered)>();
        var timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            var f = Application.OpenForms.OfType<MyBox>().LastOrDefault();
            if (f == null) return;
            timer.Stop();
            foreach (var b in f.Controls.Cast<Control>().SelectMany(p => p.Controls.OfType<Button>()))
            {
                // The buttons sit inside child containers, so their bounds go through screen
                // coordinates to reach the form's client space.
                var r = f.RectangleToClient(b.RectangleToScreen(b.ClientRectangle));
                seen.Add((r, f.ClientRectangle.Contains(r), f.Controls.Cast<Control>().Any(c => !c.Contains(b) && c.Bounds.IntersectsWith(r))));
            }
            f.DialogResult = DialogResult.No;
        };
        timer.Start();
        // Long text and labels push the layout to wrap and widen.
        MessageBox.ShowCustomMessage("The hub still forwards the datagrams. What would You like to do?", "Attention", MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, "Close na app", "Minimize to tray", "Cancel");
        timer.Dispose();
        Assert.Equal(3, seen.Count);
        Assert.All(seen, b => Assert.True(b.inside && !b.covered, b.button.ToString()));
    }

    [Fact]
    public void ChoosesTheCustomBoxOrTheStandardOne()
    {
        MessageBox.CustomBoxesEnable = true;
        var custom = ShowAndAnswer();
        Assert.Equal(nameof(MyBox), custom.formType);
        Assert.Equal(DialogResult.No, custom.result);

        MessageBox.CustomBoxesEnable = false;
        var standard = ShowAndAnswer();
        Assert.NotNull(standard.formType);
        Assert.NotEqual(nameof(MyBox), standard.formType);
        // The flag is static, so it is set back for later tests.
        MessageBox.CustomBoxesEnable = true;
    }
}
