using System;
using System.Collections;

namespace VCLib.Common
{
    /// <summary>
    /// Runs a list of processes (saves, deletes) now, one after another, in the transaction of the
    /// process that is running.
    /// </summary>
    public static class EntityStore
    {
        /// <summary>With stopOnError the first failing process stops the rest; else failures are logged and the next runs.</summary>
        public static void ExecuteAll(IEnumerable processes, bool stopOnError)
        {
            foreach (Process process in processes)
            {
                try
                {
                    process.Run();
                }
                catch (Exception fault)
                {
                    if (stopOnError)
                        throw;
                    AppLogger.Instance.Write(fault.Message, process.Name, Logging.LogLevel.Error);
                }
            }
        }
    }
}
