using System;
using System.Diagnostics;
using VCLib.Common.Logging;

/// <summary>
/// The application log: entries go to the trace listeners (the server adds its log file and
/// event log there).
/// </summary>
public class AppLogger
{
    private static readonly AppLogger instance = new AppLogger();

    public static AppLogger Instance
    {
        get { return instance; }
    }

    public void Write(string message, string source, LogLevel level)
    {
        Trace.WriteLine(string.Format("{0:yyyy-MM-dd HH:mm:ss} {1} {2}: {3}", DateTime.Now, level, source, message));
    }
}
