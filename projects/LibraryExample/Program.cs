using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CydeVo;
using FenviMex;
using QuanoTro;

/// <summary>
/// Example program of the shared library. It runs the parts that no program of the suite calls:
///   ftp HOST PORT USER PASSWORD FILE  uploads FILE, checks it, lists, downloads, renames, deletes
///   serial [SECTION [PORT]]           the serial port dialog, PORT preset; OK stores the settings
///   print                             a grid with printer settings, preview and print buttons
/// </summary>
static class Program
{
    /// <summary>
    /// Config and log paths are set before INIT.INITIALIZE runs. rc starts at 1, so the usage text
    /// and any unknown or short command line end with exit code 1.
    /// </summary>
    [STAThread]
    static int Main(string[] args)
    {
        Config.FileName = "CONFIGS\\Config_LibraryExample.ini";
        Log.logSubFolder = "LOGS\\LOG_LibraryExample";
        INIT.INITIALIZE();
        LANG.Lang.LOAD(LANG.internalLangConvertType.LangTranslateFromEN);
        Application.EnableVisualStyles();
        int rc = 1;
        // With no arguments the switch sees an empty string. "ftp" without exactly five more
        // arguments fails its guard, so both cases reach the usage text.
        switch (args.Length > 0 ? args[0] : "")
        {
            case "ftp" when args.Length == 6:
                rc = Ftp(args[1], args[2], args[3], args[4], args[5]);
                break;
            case "serial":
                rc = Serial(args.Length > 1 ? args[1] : null, args.Length > 2 ? args[2] : null);
                break;
            case "print":
                rc = Print();
                break;
            default:
                Console.WriteLine("usage: LibraryExample.exe ftp HOST PORT USER PASSWORD FILE | serial [SECTION [PORT]] | print");
                break;
        }
        INIT.UNLOAD();
        return rc;
    }

    /// <summary>
    /// Returns ok unchanged so the steps can be chained with &amp;&amp;. The first failing step
    /// prints lastError, and the steps after it never run.
    /// </summary>
    static bool Step(string name, bool ok, FTP ftp)
    {
        Console.WriteLine(name + ": " + (ok ? "OK" : "ERROR " + ftp.lastError));
        return ok;
    }

    static int Ftp(string host, string port, string user, string password, string file)
    {
        FTP_controller.setParameters(host, port, user, password, false, true, true, true);
        FTP_controller.INIT();
        FTP ftp = FTP_controller.ftp;
        string name = Path.GetFileName(file);
        // The prefix keeps the download from overwriting FILE itself when FILE already sits in the
        // temp folder.
        string back = Path.Combine(Path.GetTempPath(), "LibraryExample_" + name);
        bool ok = Step("upload", ftp.uploadFileFromDisc(name, file), ftp)
            && Step("exists", ftp.FileExists(name), ftp);
        if (ok)
        {
            string[] list = ftp.directoryListSimple("/");
            // Download passes only if the copy matches the original byte for byte. Delete targets
            // the renamed name, so the file is left on the server only when a step before it
            // fails.
            ok = Step("list: " + string.Join(" ", list), list.Contains(name), ftp)
                && Step("download", ftp.downloadFileToDisc(name, back) && File.ReadAllBytes(back).SequenceEqual(File.ReadAllBytes(file)), ftp)
                && Step("rename", ftp.rename(name, name + ".old"), ftp)
                && Step("delete", ftp.deleteFile(name + ".old"), ftp);
        }
        // Runs whether or not a step failed.
        FTP_controller.CloseFTP();
        return ok ? 0 : 1;
    }

    static int Serial(string section, string port)
    {
        // A given PORT is written into the section before the dialog opens, so the dialog shows it
        // preset.
        if (port != null)
        {
            SerialPortCFG.ReadCFG(section);
            SerialPortCFG.Port = port;
            SerialPortCFG.WriteCFG(section);
        }
        using (SerialPortConfig dialog = section == null ? new SerialPortConfig() : new SerialPortConfig(section))
        {
            // Cancel returns 1 without printing settings.
            if (dialog.ShowDialog() != DialogResult.OK) return 1;
        }
        Console.WriteLine("saved: " + SerialPortCFG.Port + " " + SerialPortCFG.baud + " " + SerialPortCFG.parity + " "
            + SerialPortCFG.dataBits + " " + SerialPortCFG.stopBits);
        return 0;
    }

    static int Print()
    {
        Form form = new Form { Text = "Grid printing", Width = 760, Height = 520 };
        DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, ReadOnly = true };
        grid.Columns.Add("call", "Call");
        grid.Columns.Add("band", "Band");
        grid.Columns.Add("mode", "Mode");
        grid.Columns.Add("date", "Date");
        grid.Columns.Add(new DataGridViewCheckBoxColumn { Name = "qsl", HeaderText = "QSL" });
        string[] modes = { "CW", "SSB", "FT8" };
        // Builds 90 rows an hour apart, counting back from midnight today; band, mode and call
        // digit cycle with i. For example, i = 0 gives SP0ABC0, 20m, CW, QSL checked, and every
        // fourth row is checked.
        for (int i = 0; i < 90; i++)
            grid.Rows.Add("SP" + (i % 10) + "ABC" + i, (i % 3 == 0 ? "20m" : "40m"), modes[i % 3], DateTime.Today.AddHours(-i), i % 4 == 0);

        FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 44 };
        foreach (var b in new (string text, Action click)[]
        {
            ("Printer settings", () => new PRINTER_CONFIG(true, true, true, true, "Grid printing", true, PRINTER_CONFIG.paperOritent.portret).ShowDialog(form)),
            ("Preview", () => printer.print(true, false, "QSO list", ref grid, grid.Font)),
            ("Print", () => printer.print(false, false, "QSO list", ref grid, grid.Font, true)),
        })
        {
            Button button = new Button { Text = b.text, AutoSize = true };
            // Each lambda captures its own b, since the foreach variable is fresh per pass.
            button.Click += (s, e) => b.click();
            buttons.Controls.Add(button);
        }
        // The Fill grid is added before the Bottom panel, so the panel docks first and the grid
        // takes only the space that is left.
        form.Controls.Add(grid);
        form.Controls.Add(buttons);
        Application.Run(form);
        return 0;
    }
}
