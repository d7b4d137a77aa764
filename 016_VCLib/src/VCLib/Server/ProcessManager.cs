using System;
using System.Collections.Generic;
using System.Linq;
using DataAccess;
using EntityFactories;
using VCLib.Common;

namespace VCLib.Server
{
    /// <summary>
    /// The server's register of components (handlers and holders, by key) and the runner of
    /// processes: a process goes to the components that run it (GetProcesses, or the one
    /// registered under its name) and to those that follow it (GetSubscriptions), through the
    /// ActionMode stages, in one transaction with the processes added to it. "Save" and "Delete"
    /// of a record run the kernel operation KERNEL_INSERT / KERNEL_UPDATE (also followed as
    /// KERNEL_SAVE) or KERNEL_DELETE, which writes the record.
    /// </summary>
    public class ProcessManager : IProcessRunner
    {
        private class Registration
        {
            public LookupKey Key;
            public HolderScope Scope;
            public bool Initialized;
        }

        private readonly List<Registration> registrations = new List<Registration>();
        private bool started;

        public void RegisterHolder(LookupKey key, Type type, HolderScope scope = HolderScope.Source)
        {
            AppContext.GetInstance().RegisterObject(key, type);
            lock (registrations)
            {
                registrations.RemoveAll(r => r.Key.Equals(key));
                registrations.Add(new Registration { Key = key, Scope = scope });
            }
        }

        public IList<LookupKey> GetKeys()
        {
            lock (registrations)
                return registrations.Select(r => r.Key).ToList();
        }

        /// <summary>Creates and initializes every component (dependencies first) and loads the holders registered as Source.</summary>
        public void Start()
        {
            foreach (Registration registration in registrations.ToList())
                Initialize(registration, new HashSet<LookupKey>());
            started = true;
            foreach (Registration registration in registrations.Where(r => r.Scope == HolderScope.Source).ToList())
                (Instance(registration.Key) as ProcessHolderBase)?.Load();
        }

        public void Stop()
        {
            started = false;
            foreach (Registration registration in registrations.ToList())
                (Instance(registration.Key) as ProcessHolderBase)?.Reset();
        }

        /// <summary>The component registered under the key; a holder is loaded first.</summary>
        public ProcessBase GetComponent(LookupKey key)
        {
            ProcessBase component = Instance(key);
            (component as ProcessHolderBase)?.Load();
            return component;
        }

        private static ProcessBase Instance(LookupKey key)
        {
            return (ProcessBase)AppContext.GetInstance().FindObject(key).CreateInstance();
        }

        private void Initialize(Registration registration, HashSet<LookupKey> path)
        {
            if (registration.Initialized)
                return;
            if (!path.Add(registration.Key))
                throw new InvalidOperationException("Components depend on each other in a circle: " + registration.Key);
            ProcessBase component = Instance(registration.Key);
            foreach (LookupKey dependency in component.GetDependencies())
            {
                Registration required = registrations.FirstOrDefault(r => r.Key.Equals(dependency));
                if (required == null)
                    throw new InvalidOperationException(registration.Key + " needs " + dependency + ", which is not registered");
                Initialize(required, path);
            }
            component.Initialize(new ProcessContext(this, registration.Key));
            registration.Initialized = true;
        }

        /// <summary>Runs the process and the processes added to it; the transaction is committed when all succeeded.</summary>
        public ProcessOutput Run(Process process)
        {
            if (!started)
                throw new InvalidOperationException("The server is not started.");
            var output = new ProcessOutput();
            bool ownsTransaction = TransactionManager.Current == null;
            var done = new List<Tuple<Process, List<ProcessBase>>>();
            try
            {
                Execute(process, output, done);
                if (ownsTransaction)
                    TransactionManager.Commit();
            }
            catch
            {
                if (ownsTransaction)
                    TransactionManager.Rollback();
                throw;
            }
            foreach (ActionMode stage in new[] { ActionMode.AfterCommit, ActionMode.ProcessingComplete, ActionMode.OnFinish })
                foreach (Tuple<Process, List<ProcessBase>> step in done)
                    Notify(stage, step.Item1, output, step.Item2);
            return output;
        }

        private void Execute(Process process, ProcessOutput output, List<Tuple<Process, List<ProcessBase>>> done)
        {
            var record = process.Object as EntityRecord;
            // A process on another object (a key, a text) is bound to the type of its object.
            string dataName = record == null ? process.Object?.GetType().FullName : DataSources.DataSourceProvider.NormalizeName(record.GetDataName());
            string kernel = KernelOperation(process.Name, record);
            bool writes = kernel != null && process.Name.StartsWith("KERNEL_", StringComparison.Ordinal);
            var names = new List<string> { process.Name };
            if (writes && kernel == "Save")
                names.Add("KERNEL_SAVE");

            var runners = new List<ProcessBase>();
            var followers = new List<ProcessBase>();
            foreach (Registration registration in registrations.ToList())
            {
                ProcessBase component = Instance(registration.Key);
                bool runs = registration.Key.Name == process.Name
                    || component.GetProcesses().Any(d => names.Any(n => Matches(d, n, dataName)));
                if (runs)
                    runners.Add(component);
                if (runs || component.GetSubscriptions().Any(d => names.Any(n => Matches(d, n, dataName))))
                    followers.Add(component);
            }
            if (runners.Count == 0 && kernel == null && process.Name != ProcedureProcess && process.Name != BlankProcess)
                throw new ProcessException("No server component runs the process " + process.Name);
            foreach (ProcessBase follower in followers)
                (follower as ProcessHolderBase)?.Load();

            foreach (ProcessBase runner in runners)
                runner.ConfigureProcess(process, output);
            Process head = process.GetHeadProcess();
            int queued = head.Children.Count;
            Notify(ActionMode.Prepare, process, output, followers);
            var none = System.Threading.CancellationToken.None;
            if (kernel != null || process.Name == ProcedureProcess || process.GetHeadProcess().NeedTransaction)
                TransactionManager.GetTransaction(ref none);
            if (kernel == "Save")
            {
                Notify(ActionMode.BeforeSave, process, output, followers);
                if (writes)
                    DataContext.Current.Save(record);
                else
                    Execute(new Process(record.IsNew ? "KERNEL_INSERT" : "KERNEL_UPDATE", record) { Parent = process }, output, done);
                output[process] = record;
            }
            else if (kernel == "Delete")
            {
                Notify(ActionMode.Delete, process, output, followers);
                if (writes)
                    DataContext.Current.Delete(record);
                else
                {
                    // The cascades its followers queued on the transaction process (stored
                    // procedures deleting the dependent rows) run before the record is deleted.
                    for (int i = queued; i < head.Children.Count; i++)
                        Execute(head.Children[i], output, done);
                    Execute(new Process("KERNEL_DELETE", record) { Parent = process }, output, done);
                }
            }
            else if (process.Name == ProcedureProcess)
                output[process] = RunProcedure(process);
            foreach (ProcessBase runner in runners)
                runner.ExecuteProcess(process, output);
            Notify(ActionMode.Runned, process, output, followers);
            for (int i = 0; i < process.Children.Count; i++)
                if (!done.Any(d => d.Item1 == process.Children[i]))
                    Execute(process.Children[i], output, done);
            Notify(ActionMode.Executed, process, output, followers);
            done.Add(Tuple.Create(process, followers));
        }

        /// <summary>A process that does nothing itself: it carries the processes added to it, run in one transaction.</summary>
        internal const string BlankProcess = "BLANK_PROCESS";

        /// <summary>The process DataProcessFactory.CreateProcedure makes: its Object names the stored procedure.</summary>
        internal const string ProcedureProcess = "KERNEL_PROCEDURE";

        /// <summary>Runs the stored procedure (a PostgreSQL function; SQL Server's "dbo." is PostgreSQL's default schema) with the process's parameters by name; gives its first value.</summary>
        private static object RunProcedure(Process process)
        {
            var none = System.Threading.CancellationToken.None;
            var transaction = TransactionManager.GetTransaction(ref none);
            string name = (string)process.Object;
            if (name.StartsWith("dbo.", StringComparison.OrdinalIgnoreCase))
                name = name.Substring(4);
            using (var command = DatabaseAccess.GetInstance().CreateCommand())
            {
                command.Connection = transaction.Connection;
                command.Transaction = transaction;
                command.CommandText = name;
                command.CommandType = System.Data.CommandType.StoredProcedure;
                foreach (string parameter in process.GetParameterNames())
                {
                    var dbParameter = command.CreateParameter();
                    dbParameter.ParameterName = parameter.TrimStart('@');
                    dbParameter.Value = process.GetParameterValue(parameter) ?? DBNull.Value;
                    command.Parameters.Add(dbParameter);
                }
                object result = CommandExecutor.ExecWithDefaultErrorHandle(command, ExecutionMode.Scalar, none, null);
                return result is DBNull ? null : result;
            }
        }

        private static string KernelOperation(string name, EntityRecord record)
        {
            if (record == null)
                return null;
            switch (name)
            {
                case "Save":
                case "KERNEL_INSERT":
                case "KERNEL_UPDATE":
                    return "Save";
                case "Delete":
                case "KERNEL_DELETE":
                    return "Delete";
                default:
                    return null;
            }
        }

        private static bool Matches(ProcessDescriptor descriptor, string name, string dataName)
        {
            return descriptor.ProcessName == name && (descriptor.DataName == null || descriptor.DataName == dataName);
        }

        private static void Notify(ActionMode stage, Process process, ProcessOutput output, List<ProcessBase> followers)
        {
            foreach (ProcessBase follower in followers)
                follower.HandleStage(stage, process, output);
        }
    }
}
