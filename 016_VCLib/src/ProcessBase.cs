using System.Collections.Generic;
using VCLib.Common;

/// <summary>
/// A server component that handles processes. The server's ProcessManager asks it which
/// processes it runs (GetProcesses) and which operations it follows (GetSubscriptions), gives it
/// the components it depends on (GetDependencies, Initialize), and calls it as a process runs:
/// ConfigureProcess before the transaction, ExecuteProcess inside it, HandleStage at each stage.
/// </summary>
public abstract class ProcessBase
{
    /// <summary>The processes this component runs: a name, and the data object it is bound to (null for any).</summary>
    public virtual List<ProcessDescriptor> GetProcesses()
    {
        return new List<ProcessDescriptor>();
    }

    /// <summary>The operations (Save, Delete, KERNEL_INSERT / UPDATE / DELETE / SAVE of a data object, …) whose stages this component follows.</summary>
    public virtual List<ProcessDescriptor> GetSubscriptions()
    {
        return new List<ProcessDescriptor>();
    }

    /// <summary>The keys of the components this one uses; they are initialized first.</summary>
    public virtual IList<LookupKey> GetDependencies()
    {
        return new List<LookupKey>();
    }

    /// <summary>Called once at the server's start, after every component was created.</summary>
    public virtual void Initialize(ProcessContext context)
    {
    }

    /// <summary>Before the transaction: set NeedTransaction, answer what needs no database.</summary>
    public virtual void ConfigureProcess(Process process, ProcessOutput output)
    {
    }

    /// <summary>Runs the process (inside its transaction when it needs one).</summary>
    public virtual void ExecuteProcess(Process process, ProcessOutput output)
    {
    }

    /// <summary>Called at each stage of a process this component runs or follows.</summary>
    public virtual void HandleStage(ActionMode stage, Process process, ProcessOutput output)
    {
    }
}
