/*
 * Appends timestamped lines to a dated .log file in a LOGS subfolder, and turns exceptions and
 * control events into such lines. Each Add call reruns Init_log with INIT.exePathB, so the folder
 * is recreated if missing and the file name is rebuilt from the current date. UseLogs switches
 * writing off. deleteOldLogs trims that folder by file count.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;

public static class Log
{
    public static string logSubFolder = "LOGS";

    private static string filename;

    public static String getLogFileName()
    {
        return filename;
    }

    public static void Init_log(string path)
    {
        try
        {
            Directory.CreateDirectory(PROCKI.addFolderSeparator(path) + logSubFolder);
            filename = PROCKI.addFolderSeparator(path) + PROCKI.addFolderSeparator(logSubFolder) + PROCKI.DateToStr(System.DateTime.Now, false, "_") + ".log";
        }
        catch { }
    }

    /// <summary>
    /// Builds a chain such as "Parent-&gt;Child" by recursing up the Parent links. For null or
    /// non-control input the result stays "null", because the failing cast is caught.
    /// </summary>
    public static string nazwa(object t)
    {
        var r = "null";
        try
        {
            if (t != null)
                if (t is Control)
                    r = ((Control)t).Name;
            if (((Control)t).Parent != null)
                r = nazwa(((Control)t).Parent) + "->" + r;
        }
        catch { }
        return r;
    }

    public static void Add(object t, Event e)
    {
        Add("[" + Log.nazwa(t) + "] - " + e.ToString());
    }
    
    public static void Add(object t, Event e,DialogResult dr)
    {
        Add("[" + Log.nazwa(t) + "] - " + e.ToString() +" Dialog result: "+dr.ToString());
    }

    public static void Add(string Message)
    {
        if (!UseLogs)
            return;
        if (string.IsNullOrEmpty(Message)) return;
        try
        {
            Init_log(INIT.exePathB);
            StreamWriter w;
            // A new file gets a header line before its first message.
            if (!File.Exists(filename))
            {
                w = File.CreateText(filename);
                w.WriteLine(" DATE \t TIME \t MESSAGE");
            }
            else
                w = File.AppendText(filename);
            w.WriteLine(PROCKI.DateToStr(System.DateTime.Now, false, "-") + " " + PROCKI.TimeToStr(System.DateTime.Now, ":") + "\t " + Message);
            // The writer is closed on every call, so the file is not held open between messages.
            w.Close();
            w.Dispose();
        }
        catch { }
    }

    public static void AddException(Exception ex)
    {
        try
        {

            StackTrace t = new StackTrace(ex, true);
            StackFrame frame = null;
            // Frame 0 is where the exception was thrown. Its line number is 0 when no debug info
            // is available, and that is shown as "?".
            if (t != null) frame = t.GetFrame(0);
            string line = "?";
            if (frame != null)
            {
                line = frame.GetFileLineNumber().ToString();

            }
            string lineinfo = "";

            if (line == "0")
                line = "?";

            lineinfo = " [Line Number: " + line + "] \t";

            Add("ERROR : [" + ex.Message + "] \t" + lineinfo + " [" + ex.Source + "] \t [" + ex.StackTrace + "] \t [" + ex.TargetSite + "] \t [" + ex.InnerException + "]\n\r\n\r");

        }
        catch (Exception e)
        {
            // If formatting itself fails, both the original and the new message are logged.
            Add("ERROR in Function AddException : [" + ex.Message + "]\r\n[" + e.Message + "]");
        }
    }

    public static void AddException(Exception ex, Control where)
    {

        int line = new StackTrace(ex, true).GetFrame(0).GetFileLineNumber();
        string lineinfo = "";
        if (line != 0)
            lineinfo = " [Line Number: " + line.ToString() + "] \t";

        Add("[" + where.Name + "] ERROR : [" + ex.Message + "] \t" + lineinfo + " [" + ex.Source + "] \t [" + ex.StackTrace + "] \t [" + ex.TargetSite + "] \t [" + ex.InnerException + "]\n\r\n\r");
    }

    /// <summary>
    /// Logs the exception and, when willclose is true, a shutdown notice; any failure inside is
    /// swallowed.
    /// </summary>
    public static void AddSysExc(Exception ex, bool shortmesage, bool willclose)
    {
        try
        {
            AddException(ex);
            if (willclose)            
                Add(" THE PROGRAM WILL BE SHUTDOWN!!!");                            
        }
        catch { }

    }

    public static void deleteOldLogs(int lastDays=30)
    {
        try
        {
            // The limit counts files, not days. With 35 files and lastDays 30, the names are
            // sorted ascending and the first 5 are deleted.
            var files = Directory.GetFiles(INIT.exePathB + logSubFolder, "*.log");
            if (files != null && files.Length > lastDays)
            {
                Array.Sort(files);
                for (int i = 0; i < files.Length - lastDays; i++)
                    File.Delete(files[i]);
            }
        } catch { }
    }
    public static bool UseLogs = true;

    /// <summary>
    /// Values are written by name through ToString in the Add overloads.
    /// </summary>
    public enum Event
    {
        HANDLE_CREATED,
        INIT,
        LOAD,
        CLOSE,
        CLICK
    }
}
