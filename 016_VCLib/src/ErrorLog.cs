using System;
using VCLib.Common.Logging;

/// <summary>
/// The client's error log: an exception a screen catches and does not show is written to the
/// application log (AppLogger) with its stack.
/// </summary>
public static class ErrorLog
{
    public static void Write(Exception ex)
    {
        if (ex == null)
            return;
        string source = ex.TargetSite != null && ex.TargetSite.DeclaringType != null ? ex.TargetSite.DeclaringType.FullName : ex.Source;
        AppLogger.Instance.Write(ex.ToString(), source, LogLevel.Error);
    }

    public static void LogError(Exception ex)
    {
        Write(ex);
    }
}
