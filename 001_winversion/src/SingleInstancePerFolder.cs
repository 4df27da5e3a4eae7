/*
 * Holds a named mutex built from the app tag and the lowercased executable folder. Only the first
 * process for a given folder sees IsFirstInstance as true, while copies in other folders get
 * different names and run independently. Disposing releases the handle.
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

    public bool IsFirstInstance { get; }
    public string MutexName { get; }

    public SingleInstancePerFolder(string appTag, bool crossSession)
    {
        if (string.IsNullOrEmpty(appTag)) appTag = "MyApp";

        // Lowercasing makes differently cased spellings of the same folder give the same hash.
        string folder = new FileInfo(GetProcessPath()).Directory.FullName.ToLowerInvariant();
        string hash = Sha1Hex(appTag + "|" + folder);
        // Global\ makes the name shared across sessions; Local\ limits it to the current session.
        string prefix = crossSession ? @"Global\" : @"Local\";
        MutexName = prefix + appTag + "_SI_" + hash;

        bool createdNew;
        // createdNew is false when a mutex with this name already exists, for example one held by
        // an earlier instance.
        _mutex = new Mutex(true, MutexName, out createdNew);
        IsFirstInstance = createdNew;
    }

    public void Dispose()
    {
        try { if (_mutex != null) _mutex.Dispose(); } catch { }
    }

    private static string GetProcessPath()
    {
        try
        {
            var p = Process.GetCurrentProcess();
            if (p?.MainModule != null && !string.IsNullOrEmpty(p.MainModule.FileName))
                return p.MainModule.FileName;
        }
        catch { }
        return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\') + "\\app.exe";
    }

    private static string Sha1Hex(string s)
    {
        var bytes = new UTF8Encoding(false).GetBytes(s);
        using (var sha1 = SHA1.Create())
        {
            var hash = sha1.ComputeHash(bytes);
            var sb = new StringBuilder(hash.Length * 2);
            // Two lowercase hex digits per byte, so the 20-byte SHA-1 hash becomes 40 characters.
            for (int i = 0; i < hash.Length; i++) sb.Append(hash[i].ToString("x2"));
            return sb.ToString();
        }
    }
}
