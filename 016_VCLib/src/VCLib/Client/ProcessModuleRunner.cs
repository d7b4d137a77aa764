using System;
using System.Collections.Generic;
using VCLib.Common;

namespace VCLib.Client
{
    /// <summary>
    /// Runs a process on the client through the process modules of a registry that take part in it:
    /// each module's ExecuteProcess runs first (it may keep the process on the client by clearing
    /// Process.SendOnServer), then the process goes to the next runner (the server), then each
    /// module's FinishProcess gets the output. A process no module takes part in goes straight on.
    /// </summary>
    public class ProcessModuleRunner : IProcessRunner
    {
        public ProcessModuleRunner(ModuleRegistry registry, IProcessRunner next)
        {
            Registry = registry;
            Next = next;
        }

        public ModuleRegistry Registry { get; private set; }

        /// <summary>Where the process goes after the modules (the server's remoting service), or null.</summary>
        public IProcessRunner Next { get; private set; }

        public ProcessOutput Run(Process process)
        {
            IList<ProcessModuleBase> modules = Registry.GetProcessModules(process.Name);
            if (modules.Count == 0)
                return RunNext(process);
            var output = new ProcessOutput();
            foreach (ProcessModuleBase module in modules)
                module.ExecuteProcess(process, output);
            if (process.SendOnServer)
                output.Add(RunNext(process));
            foreach (ProcessModuleBase module in modules)
                module.FinishProcess(process, output);
            return output;
        }

        private ProcessOutput RunNext(Process process)
        {
            if (Next == null)
                throw new InvalidOperationException("No server is connected to run the process " + process.Name);
            return Next.Run(process);
        }
    }
}
