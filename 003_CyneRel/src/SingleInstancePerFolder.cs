/*
 * Detects whether another process with the same app tag is already running from the same
 * executable folder, using a named mutex. The mutex name holds a SHA-1 of the tag and the
 * lower-cased folder. The constructor builds the name and requests the mutex. IsFirstInstance is
 * true only when this call created it, and keeping the object alive holds the name until Dispose.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

public sealed class SingleInstancePerFolder : IDisposable
{
    private readonly Mutex _mutex;

    public bool IsFirstInstance { get; private set; }
    public string MutexName { get; private set; }

    public SingleInstancePerFolder(string appTag, bool crossSession)
    {
        if (string.IsNullOrEmpty(appTag))
            appTag = "MyApp";

        // Ordner des EXE
        string folder = new FileInfo(GetProcessPath()).Directory.FullName
            .ToLowerInvariant(); // Schlü¨DEL vereinheitlichen (Case-INSENSITIVE)

        // SHA1 hex (ohne Encoding-Probleme: UTF8)
        string hash = Sha1Hex(appTag + "|" + folder);

        // Namespace: lokal (Session) oder global (alle Sessions/Services)
        string ns = crossSession ? @"Global\" : @"Local\";

        // The name has the form Local\MyApp_SI_ followed by 40 hex characters, because SHA-1 gives
        // 20 bytes.
        MutexName = ns + appTag + "_SI_" + hash;

        bool created;
        // When created is false the name already existed, and this thread is not granted initial
        // ownership.
        _mutex = new Mutex(initiallyOwned: true, name: MutexName, out created);
        IsFirstInstance = created;
    }

    public void Dispose()
    {
        // Exceptions raised while disposing are swallowed, so Dispose never throws.
        try { if (_mutex != null) _mutex.Dispose(); } catch { }
    }

    private static string GetProcessPath()
    {
        try
        {
            var p = Process.GetCurrentProcess();
            if (p != null && p.MainModule != null && !string.IsNullOrEmpty(p.MainModule.FileName))
                return p.MainModule.FileName;
        }
        catch { }
        // Fallback: AppDomain BaseDirectory +
        return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\') + "\\app.exe";
    }

    private static string Sha1Hex(string s)
    {
        byte[] bytes = new UTF8Encoding(false).GetBytes(s);
        using (var sha1 = SHA1.Create())
        {
            byte[] hash = sha1.ComputeHash(bytes);
            var sb = new StringBuilder(hash.Length * 2);
            for (int i = 0; i < hash.Length; i++)
                sb.Append(hash[i].ToString("x2"));
            return sb.ToString();
        }
    }
}
