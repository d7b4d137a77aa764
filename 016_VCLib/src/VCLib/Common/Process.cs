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
        private readonly List<Process> children = new List<Process>();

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

        /// <summary>The process this one was added to (null for a head process).</summary>
        public Process Parent { get; internal set; }

        /// <summary>Set before the process runs: its work and its added processes run in one database transaction.</summary>
        public bool NeedTransaction { get; set; }

        /// <summary>Keep the added processes in the order they were added (no sorting by kind of operation).</summary>
        public bool DisableSorting { get; set; }

        /// <summary>The records of the added processes are not moved between processes.</summary>
        public bool DisableMoving { get; set; }

        /// <summary>Whether the client sends the process on to the server (a client process module may keep it on the client).</summary>
        public bool SendOnServer { get; set; } = true;

        /// <summary>The progress (0..100, or -1 when none was given) and the text the last SetProcesStatus reported.</summary>
        public int Progress { get; private set; }
        public string Status { get; private set; }

        /// <summary>Processes that run after this one, in the same transaction (saves, deletes, procedures).</summary>
        public IList<Process> Children
        {
            get { return children; }
        }

        public void Add(Process process)
        {
            process.Parent = this;
            children.Add(process);
        }

        public Process GetHeadProcess()
        {
            return Parent == null ? this : Parent.GetHeadProcess();
        }

        /// <summary>The process whose transaction this one runs in: the head process (marked to need one when create is set).</summary>
        public Process GetTransactionProcess(bool create)
        {
            Process head = GetHeadProcess();
            if (create)
                head.NeedTransaction = true;
            return head;
        }

        /// <summary>Stops the process: its transaction is rolled back and the caller gets the message.</summary>
        public void Abort(string message)
        {
            throw new ProcessException(message);
        }

        public void SetProcesStatus(string text)
        {
            SetProcesStatus(-1, text);
        }

        public void SetProcesStatus(int progress, string text)
        {
            Progress = progress;
            Status = text;
            AppLogger.Instance.Write(text, Name, Logging.LogLevel.Debug);
        }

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

        /// <summary>The signed-in user that ran the process (set by Run); the server serves the call as this user.</summary>
        public EntityFactories.EntityRecord User { get; set; }

        public ProcessOutput Run()
        {
            if (Runner == null)
                throw new InvalidOperationException("No server is connected to run the process " + Name);
            if (User == null)
                User = SessionProvider.Instance.CurrentUser;
            return Runner.Run(this);
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
