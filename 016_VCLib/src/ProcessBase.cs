using System.Collections.Generic;
using VCLib.Common;

/// <summary>
/// A server component that handles processes: it lists the processes it offers and runs them.
/// </summary>
public abstract class ProcessBase
{
    public virtual List<ProcessDescriptor> GetProcesses()
    {
        return new List<ProcessDescriptor>();
    }

    public virtual void ExecuteProcess(Process process, ProcessOutput output)
    {
    }
}
