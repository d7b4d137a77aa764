using System.Collections;
using System.Collections.Generic;
using System.Linq;
using VCLib.Common;
using Workspace;

namespace VCLib.Client
{
    /// <summary>
    /// A client module that takes part in processes run on the client: for the processes it names
    /// (GetProcessDescriptors) ExecuteProcess runs before the process goes to the server (it may keep
    /// it on the client: Process.SendOnServer) and FinishProcess after it, with the output.
    /// ProcessSettings gets the client's settings when the module is initialised. A part of the
    /// client registers it (ModuleRegistry.AddClientModule); the module catalog creates it.
    /// </summary>
    public abstract class ProcessModuleBase : ClientModuleBase
    {
        public override void Initialize(WorkspaceContext context, Hashtable parameters)
        {
            ProcessSettings(ClientContext.TSServer, parameters);
        }

        public virtual void ProcessSettings(ClientContext context, Hashtable settings)
        {
        }

        /// <summary>The processes the module takes part in (none by default).</summary>
        public virtual List<ProcessDescriptor> GetProcessDescriptors()
        {
            return new List<ProcessDescriptor>();
        }

        public virtual void ExecuteProcess(Process process, ProcessOutput clientOutput)
        {
        }

        public virtual void FinishProcess(Process process, ProcessOutput clientOutput)
        {
        }

        public bool RunsProcess(string processName)
        {
            return GetProcessDescriptors().Any(d => d.ProcessName == processName);
        }
    }
}
