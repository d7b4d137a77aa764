/*
 * Sends informational messages to the ILogger installed through SetLogger, or to
 * System.Diagnostics.Trace while none is set, and stamps each one with the local time to the
 * millisecond. The logger sits in one static field shared by the whole process, so the last
 * SetLogger call wins. Passing null to SetLogger switches output back to Trace.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Diagnostics;

namespace Logging
{
    public static class AppLog
    {
        private static ILogger logger;

        public static void SetLogger(ILogger value)
        {
            AppLog.logger = value;
        }

        public static void LogInformation(string message)
        {
            if (AppLog.logger != null)
            {
                AppLog.logger.LogInformation(string.Format("{1:HH:mm:ss.fff}: {0}", message, DateTime.Now), Array.Empty<object>());
                return;
            }
            AppLog.WriteTrace(message, null, "information");
        }

        public static void LogInformation(string message, string category)
        {
            if (AppLog.logger != null)
            {
                // The category goes in as a log argument. On the Trace path it becomes the Trace
                // category instead.
                AppLog.logger.LogInformation(string.Format("{1:HH:mm:ss.fff}: {0}", message, DateTime.Now), new object[] { category });
                return;
            }
            AppLog.WriteTrace(message, category, "information");
        }

        private static void WriteTrace(string message, string category, string level)
        {
            // Any failure while formatting, writing or flushing is swallowed, so a broken trace
            // listener never reaches the caller.
            try
            {
                // The level comes first, so a message reads like "information: 14:03:07.125:
                // text".
                Trace.WriteLine(string.Format("{2}: {1:HH:mm:ss.fff}: {0}", message, DateTime.Now, level), category);
                Trace.Flush();
            }
            catch
            {
            }
        }
    }
}
