using System;
using System.Collections;
using System.Collections.Generic;

namespace VCLib.Common
{
    /// <summary>
    /// A named request to the server with an object and parameters. Run() hands it to
    /// Process.Runner — the server's process handlers when it runs in the server, the remoting
    /// service of the server on a client — and returns the output.
    /// </summary>
    [Serializable]
    public class Process
    {
        private readonly Hashtable parameters = new Hashtable();
        private readonly Hashtable dataValues = new Hashtable();

        public Process(string name)
        {
            Name = name;
        }

        public Process(string name, object obj) : this(name)
        {
            Object = obj;
        }

        /// <summary>Where Run() sends processes in this process (set by the server host or the client start).</summary>
        public static IProcessRunner Runner { get; set; }

        public string Name { get; private set; }
        public object Object { get; set; }

        public void SetParameterValue(string name, object value)
        {
            parameters[name] = value;
        }

        public object GetParameterValue(string name)
        {
            return parameters[name];
        }

        public T GetParameterValue<T>(string name)
        {
            object value = parameters[name];
            return value == null ? default(T) : (T)value;
        }

        public bool TryGetParameterValue<T>(string name, ref T value)
        {
            if (!parameters.ContainsKey(name))
                return false;
            value = (T)parameters[name];
            return true;
        }

        public ICollection GetParameterNames()
        {
            return parameters.Keys;
        }

        public void SetDataValue(string name, object value)
        {
            dataValues[name] = value;
        }

        public object GetDataValue(string name)
        {
            return dataValues[name];
        }

        /// <summary>How the client shows the process while it runs (progress window, cancel, steps, text).</summary>
        public void SetIndicationMode(bool showProgress, bool canCancel, bool showSteps, int stepCount, string caption)
        {
            Indication = new object[] { showProgress, canCancel, showSteps, stepCount, caption };
        }

        public object[] Indication { get; private set; }

        public ProcessOutput Run()
        {
            if (Runner == null)
                throw new InvalidOperationException("No server is connected to run the process " + Name);
            return Runner.Run(this);
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
