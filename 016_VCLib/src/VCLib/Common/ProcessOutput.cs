using System;
using System.Collections.Generic;

namespace VCLib.Common
{
    /// <summary>
    /// What running a process gave: a result per process name (the process itself and the ones
    /// its handlers started).
    /// </summary>
    [Serializable]
    public class ProcessOutput
    {
        private readonly Dictionary<string, object> results = new Dictionary<string, object>();

        public object this[string processName]
        {
            get
            {
                object result;
                return results.TryGetValue(processName, out result) ? result : null;
            }
            set { results[processName] = value; }
        }

        public object this[Process process]
        {
            get { return this[process.Name]; }
            set { this[process.Name] = value; }
        }

        /// <summary>Takes the results of another output (a result of the same name is replaced).</summary>
        public void Add(ProcessOutput other)
        {
            if (other == null)
                return;
            foreach (KeyValuePair<string, object> result in other.results)
                results[result.Key] = result.Value;
        }
    }
}
