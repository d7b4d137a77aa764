using System.Collections;

namespace VCLib.Common
{
    /// <summary>
    /// Makes processes from a name and a table of parameters: a process of that name, or one that
    /// runs a stored procedure in the transaction of the process it is run in or added to.
    /// </summary>
    public static class DataProcessFactory
    {
        public static Process CreateProcess(string name, Hashtable parameters)
        {
            var process = new Process(name);
            if (parameters != null)
                foreach (DictionaryEntry entry in parameters)
                    process.SetParameterValue((string)entry.Key, entry.Value);
            return process;
        }

        /// <summary>The procedure's parameters are the table's entries (a leading "@" of a name is dropped); the output of the process is its first value.</summary>
        public static Process CreateProcedure(string procedureName, Hashtable parameters)
        {
            Process process = CreateProcess(VCLib.Server.ProcessManager.ProcedureProcess, parameters);
            process.Object = procedureName;
            return process;
        }
    }
}
