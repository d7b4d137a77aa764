namespace VCLib.Common.Logging
{
    /// <summary>
    /// How serious a log entry is.
    /// </summary>
    public enum LogLevel
    {
        Debug,
        Information,
        Warning,
        Error
    }
}
