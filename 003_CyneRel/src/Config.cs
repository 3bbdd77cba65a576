using System;
using System.Globalization;
using System.IO;
using System.Linq;

/// <summary>
/// The program's settings: one INI file under the program's folder (FileName), or, with
/// useProfiles, the same file name inside the folder of the profile that profilesFileName names.
/// Every write goes to the disk at once. machine(section) gives a section of this computer only.
/// </summary>
public static class Config
{
    public static string FileName = "CONFIGS\\Config.ini";
    public static string profilesFileName = "CONFIGS\\Profiles.ini";
    public static string profilesSubFolder = "CONFIGS\\PROFILES\\";
    public static string ifBadFileName1 = "Config.ini";
    public static string ifBadFileName2 = "";
    public static bool useProfiles = false;
    public static string currentFileName = "";

    private static INI_FILES ini;
    private static readonly object _lock = new object();

    private static string FullPath(string name)
    {
        return Path.Combine(PROCKI.exePath, name.Replace('\\', Path.DirectorySeparatorChar));
    }

    /// <summary>
    /// Opens the file again from the current settings. When it can't be read or its folder can't
    /// be made, ifBadFileName1 and then ifBadFileName2 in the program's folder are tried.
    /// </summary>
    public static void Open()
    {
        lock (_lock)
        {
            string file = FullPath(FileName);
            if (useProfiles)
            {
                string profile = new INI_FILES(FullPath(profilesFileName), false, true).ReadValue("PROFILES", "current", "");
                if (!string.IsNullOrWhiteSpace(profile))
                    file = Path.Combine(FullPath(profilesSubFolder), profile.Trim(), Path.GetFileName(file));
            }
            foreach (string name in new[] { file, ifBadFileName1, ifBadFileName2 })
            {
                if (string.IsNullOrEmpty(name)) continue;
                string path = FullPath(name);
                try
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    ini = new INI_FILES(path, INIT.IsConfigEncrypted, INIT.AllowConfigNotEncrypted);
                    currentFileName = path;
                    return;
                }
                catch (Exception e)
                {
                    Log.AddException(e);
                }
            }
            ini = new INI_FILES("", INIT.IsConfigEncrypted, INIT.AllowConfigNotEncrypted);
        }
    }

    private static INI_FILES Ini
    {
        get
        {
            if (ini == null) Open();
            return ini;
        }
    }

    /// <summary>
    /// The section for this computer, e.g. "LANGUAGE_MYPC".
    /// </summary>
    public static string machine(string section)
    {
        return section + "_" + Environment.MachineName;
    }

    /// <summary>
    /// Removes the keys of section whose names start with keyStart; gives how many went.
    /// </summary>
    public static int RemoveSimilarValues(string section, string keyStart)
    {
        int n;
        lock (_lock)
        {
            var keys = Ini.Section(section, false);
            if (keys == null) return 0;
            var gone = keys.Keys.Where(k => k.StartsWith(keyStart, StringComparison.OrdinalIgnoreCase)).ToList();
            foreach (string k in gone) keys.Remove(k);
            n = gone.Count;
        }
        if (n > 0) WriteConfig();
        return n;
    }

    /// <summary>
    /// The section of this computer, machine(section). When it is not there yet, it is filled
    /// first from the same section of another computer ("section_OTHERPC"), else from the plain
    /// section, so settings carry over to a new computer.
    /// </summary>
    public static string CloneSectionToMachineNameFromOtherMachineOrSection(string section)
    {
        string target = machine(section);
        lock (_lock)
        {
            if (Ini.Section(target, false) != null) return target;
            string prefix = section + "_";
            string source = Ini.SectionNames.FirstOrDefault(n => n.StartsWith(prefix, StringComparison.OrdinalIgnoreCase)
                && n.Length > prefix.Length && n.IndexOf('_', prefix.Length) < 0);
            if (source == null && Ini.Section(section, false) != null) source = section;
            if (source == null) return target;
            var copy = Ini.Section(target, true);
            foreach (var kv in Ini.Section(source, false)) copy[kv.Key] = kv.Value;
        }
        WriteConfig();
        return target;
    }

    public static string ReadValue(string section, string key, string def = "")
    {
        lock (_lock) return Ini.ReadValue(section, key, def);
    }

    public static bool ReadBoolValue(string section, string key, bool defaultValue = false)
    {
        string v = ReadValue(section, key, "").Trim();
        if (bool.TryParse(v, out bool b)) return b;
        if (v == "1") return true;
        if (v == "0") return false;
        return defaultValue;
    }

    public static int ReadIntValue(string section, string key, int def)
    {
        return int.TryParse(ReadValue(section, key, "").Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out int i) ? i : def;
    }

    public static double ReadDoubleValue(string section, string key, double def)
    {
        return double.TryParse(ReadValue(section, key, "").Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out double d) ? d : def;
    }

    /// <summary>
    /// Line breaks, tabs and other control characters are kept as escapes on one line.
    /// </summary>
    public static string ReadMultiLineValue(string section, string key, string def = "")
    {
        lock (_lock)
        {
            if (!Ini.isKeyExists(section, key)) return def;
        }
        return PROCKI.StringToNonPrintingChars(ReadValue(section, key));
    }

    public static void WriteMultiLineValue(string section, string key, string value)
    {
        WriteValue(section, key, PROCKI.StringFromNonPrintingChars(value ?? ""));
    }

    public static string ReadEncryptedValue(string section, string key, string def = "")
    {
        string v = ReadValue(section, key);
        return string.IsNullOrEmpty(v) ? def : PROCKI.decode(v);
    }

    public static void WriteEncryptedValue(string section, string key, string value)
    {
        WriteValue(section, key, PROCKI.encode(value ?? ""));
    }

    public static void WriteValue(string section, string key, object value)
    {
        lock (_lock) Ini.WriteValue(section, key, value);
        WriteConfig();
    }

    public static void WriteConfig()
    {
        lock (_lock)
        {
            if (string.IsNullOrEmpty(currentFileName)) return;
            try
            {
                Ini.WriteIni(currentFileName);
            }
            catch (Exception e)
            {
                Log.AddException(e);
            }
        }
    }
}
