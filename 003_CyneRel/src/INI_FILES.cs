using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

/// <summary>
/// An INI file held in memory: "[section]" lines and "key=value" lines, names compared ignoring
/// case. Writes change memory only; WriteIni puts the whole file on disk. An encrypted file is
/// stored through PROCKI.encode; with allowNotEncrypted a plain file is read as well.
/// </summary>
public class INI_FILES : IDisposable
{
    private readonly Dictionary<string, Dictionary<string, string>> sections =
        new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
    private readonly bool encrypted;

    public INI_FILES(string fileName, bool encrypted, bool allowNotEncrypted)
    {
        this.encrypted = encrypted;
        // A missing file or an empty name leaves an empty INI, with no error.
        if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName)) return;

        string text = File.ReadAllText(fileName, Encoding.UTF8);
        if (encrypted && text.Length > 0)
        {
            // An empty decode result means the text was not encrypted. With allowNotEncrypted it
            // is parsed as plain text; otherwise the constructor throws.
            string plain = PROCKI.decode(text.Trim());
            if (plain.Length > 0) text = plain;
            else if (!allowNotEncrypted) throw new InvalidDataException("Not an encrypted file: " + fileName);
        }
        Dictionary<string, string> current = null;
        // Splitting on '\n' and trimming each line accepts both "\r\n" and "\n" line endings.
        foreach (string raw in text.Split('\n'))
        {
            string line = raw.Trim();
            if (line.Length == 0 || line.StartsWith(";") || line.StartsWith("#")) continue;
            if (line.StartsWith("[") && line.EndsWith("]"))
            {
                // A repeated header reuses the section already read, so the keys of both merge.
                current = Section(line.Substring(1, line.Length - 2).Trim(), true);
                continue;
            }
            int eq = line.IndexOf('=');
            // Some lines are dropped: those before the first section header, those with no '=',
            // and those starting with '='. A repeated key keeps its last value.
            if (current == null || eq <= 0) continue;
            current[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
        }
    }

    internal Dictionary<string, string> Section(string section, bool create)
    {
        if (!sections.TryGetValue(section, out var keys) && create)
            sections[section] = keys = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        return keys;
    }

    internal IEnumerable<string> SectionNames
    {
        get { return sections.Keys; }
    }

    public string ReadValue(string section, string key, string defaultValue)
    {
        var keys = Section(section, false);
        if (keys != null && keys.TryGetValue(key, out string value)) return value;
        return defaultValue;
    }

    public void WriteValue(string section, string key, object value)
    {
        // Invariant culture makes 1.5 always stored as "1.5", never as "1,5".
        Section(section, true)[key] = Convert.ToString(value, CultureInfo.InvariantCulture) ?? "";
    }

    public bool isKeyExists(string section, string key)
    {
        var keys = Section(section, false);
        return keys != null && keys.ContainsKey(key);
    }

    /// <summary>
    /// Writes every section to fileName, creating its folder.
    /// </summary>
    public void WriteIni(string fileName)
    {
        var sb = new StringBuilder();
        foreach (var section in sections)
        {
            sb.Append('[').Append(section.Key).Append("]\r\n");
            foreach (var key in section.Value)
                sb.Append(key.Key).Append('=').Append(key.Value).Append("\r\n");
            sb.Append("\r\n");
        }
        string text = encrypted ? PROCKI.encode(sb.ToString()) : sb.ToString();
        string folder = Path.GetDirectoryName(Path.GetFullPath(fileName));
        Directory.CreateDirectory(folder);
        File.WriteAllText(fileName, text, new UTF8Encoding(false));
    }

    public void Dispose()
    {
        sections.Clear();
    }
}
